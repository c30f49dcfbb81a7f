/*
 * Drives the profile curve editor and the geometry window by feeding IMGUI events through
 * EditorHost, then reads back the points, the drawn lines and the side object's nodeList. Each
 * event is stored as Event.current and handled by the OnGUI pass that follows it. Positions go
 * from profile space to screen space through the editor's transform, so the tests do not depend on
 * the view's scale. Several tests work through ODCQCQQQQC's static state (so_editor, the save
 * calls, OnDestroy1), so GeometryWindow.Open or OQCOODDQQO must bind an editor and a side object
 * before those calls.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEditor;
using EasyRoads3D;
using EasyRoads3DEditor;
using Xunit;

namespace RoadEditor.Tests
{
	/// <summary>The geometry (profile) editor and its panel.</summary>
	public class GeometryTests : Host
	{
		/// <summary>
		/// Every editor here is built and drawn over this 500 by 500 area, and the framing check
		/// tests against the same bounds.
		/// </summary>
		static readonly Rect rect = new Rect(0, 0, 500, 500);

		/// <summary>
		/// Builds a new list on each call, so comparing against Triangle() always uses an untouched
		/// copy.
		/// </summary>
		static List<Vector2> Triangle() { return new List<Vector2> { new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1) }; }

		static void Send(ProfileCurveEditor editor, Event e)
		{
			// OnGUI reads the event it handles from Event.current, so it must be set before the
			// pass runs.
			Event.current = e;
			EditorHost.Pass(() => editor.OnGUI(rect));
		}

		[Fact]
		public void ADoubleClickAddsAPointAndDeleteRemovesTheSelectedOne()
		{
			ProfileCurveEditor editor = new ProfileCurveEditor(rect, new List<Vector2> { new Vector2(0, 0), new Vector2(1, 0) }, false);

			// The profile point (0.5, 1) is mapped to screen space. The double click adds it at
			// the end of the list, at index 2, not between (0, 0) and (1, 0).
			Send(editor, new Event { type = EventType.MouseDown, clickCount = 2, mousePosition = editor.transform.MultiplyPoint(new Vector2(0.5f, 1)) });
			Assert.Equal(3, editor.points.Count);
			Assert.True(Vector2.Distance(new Vector2(0.5f, 1), editor.points[2]) < 0.001f);

			// A single click on (1, 0) selects that point, so the Delete key in the next pass
			// removes it. That leaves (0, 0) first and sets isChanged.
			Send(editor, new Event { type = EventType.MouseDown, clickCount = 1, mousePosition = editor.transform.MultiplyPoint(new Vector2(1, 0)) });
			Send(editor, new Event { type = EventType.KeyDown, keyCode = KeyCode.Delete });
			Assert.Equal(2, editor.points.Count);
			Assert.Equal(new Vector2(0, 0), editor.points[0]);
			Assert.True(editor.isChanged);
		}

		[Fact]
		public void ACtrlDoubleClickOnAProfileWithoutASegmentAddsThePoint()
		{
			ProfileCurveEditor editor = new ProfileCurveEditor(rect, new List<Vector2> { new Vector2(0, 0) }, false);

			// With one point there is no segment to insert into, so the Ctrl double click still
			// appends the point, at index 1.
			Send(editor, new Event { type = EventType.MouseDown, clickCount = 2, control = true, mousePosition = editor.transform.MultiplyPoint(new Vector2(1, 1)) });

			Assert.Equal(2, editor.points.Count);
			Assert.True(Vector2.Distance(new Vector2(1, 1), editor.points[1]) < 0.001f);
		}

		[Fact]
		public void TheGeometryWindowOpensFramedToTheProfile()
		{
			ODODDQQO so = new ODODDQQO();
			// These nodes lie far from the origin, so both are inside the 0..500 area only if Open
			// reframes the view around the profile.
			so.nodeList.AddRange(new[] { new Vector2(10, 10), new Vector2(12, 11) });

			GeometryWindow.Open(0, so, null);

			foreach (Vector2 p in so.nodeList)
			{
				Vector3 shown = ODCQCQQQQC.so_editor.transform.MultiplyPoint(p);
				Assert.InRange(shown.x, 0, 500);
				Assert.InRange(shown.y, 0, 500);
			}
		}

		[Fact]
		public void AClosedProfileStartingAtTheOriginDrawsItsClosingSegment()
		{
			ProfileCurveEditor editor = new ProfileCurveEditor(rect, Triangle(), false);
			EditorHost.Pass(() => editor.OnGUI(rect));
			// Counts the drawn segments of the open triangle. Closing it must add exactly one
			// segment, back to the first point at the origin.
			int open = EditorHost.Lines.Count(l => l.StartsWith("Line:"));

			editor.closed = true;
			EditorHost.Pass(() => editor.OnGUI(rect));

			Assert.Equal(open + 1, EditorHost.Lines.Count(l => l.StartsWith("Line:")));
		}

		[Fact]
		public void SavingAClosedProfileRepeatsItsFirstNodeInTheSideObjectOnly()
		{
			ODODDQQO so = new ODODDQQO();
			ProfileCurveEditor editor = new ProfileCurveEditor(rect, Triangle(), false) { closed = true };
			ODCQCQQQQC.OQCOODDQQO(0, so, null, editor);

			// Two saves in a row must append the closing copy of the first node once, not once per
			// call, and the editor's own points never gain it.
			ODCQCQQQQC.OODQDCODDC();
			ODCQCQQQQC.OODQDCODDC();
			Assert.Equal(Triangle().Append(new Vector2(0, 0)), so.nodeList);
			Assert.Equal(Triangle(), editor.points);

			// With the editor marked changed, OnDestroy1 must still leave exactly one closing node
			// in nodeList and must leave the editor's points untouched.
			editor.isChanged = true;
			ODCQCQQQQC.OnDestroy1();
			Assert.Equal(Triangle().Append(new Vector2(0, 0)), so.nodeList);
			Assert.Equal(Triangle(), editor.points);
		}

		[Fact]
		public void AProfileSavedClosedOpensClosedAndSavesAsItWas()
		{
			ODODDQQO so = new ODODDQQO();
			// A stored list whose last node repeats the first opens as closed. The editor gets the
			// points without the repeat, and Save writes the repeat back.
			so.nodeList.AddRange(Triangle().Append(new Vector2(0, 0)));

			GeometryWindow.Open(0, so, null);
			Assert.True(ODCQCQQQQC.so_editor.closed);
			Assert.Equal(Triangle(), ODCQCQQQQC.so_editor.points);

			EditorHost.Press("Save");
			EditorHost.Pass(EditorHost.Windows.OfType<GeometryWindow>().Single());
			Assert.Equal(Triangle().Append(new Vector2(0, 0)), so.nodeList);
		}

		[Fact]
		public void ANewTraceObjectIsTracedOnTheChosenAxis()
		{
			GameObject wall = new GameObject("Wall");
			Mesh mesh = new Mesh();
			// Each expected point is (z, y) of a vertex on the chosen axis: (0, 1, 2) gives (2, 1)
			// and (0, 2, 4) gives (4, 2). The vertex at (1, 0, 0) adds no fourth point.
			mesh.vertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(0, 1, 2), new Vector3(0, 2, 4), new Vector3(1, 0, 0) };
			wall.AddComponent<MeshFilter>().sharedMesh = mesh;
			ProfileCurveEditor editor = new ProfileCurveEditor(rect, new List<Vector2>(), false);
			ODCQCQQQQC.OQCOODDQQO(0, new ODODDQQO(), null, editor);
			ODCQCQQQQC.traceInt = 0;

			EditorHost.Enter("Trace Object:", wall);
			// One pass of OQQOOCQDQD with the traced object entered fills the editor that
			// OQCOODDQQO bound.
			EditorHost.Pass(() => ODCQCQQQQC.OQQOOCQDQD(rect));

			Assert.Equal(new[] { new Vector2(0, 0), new Vector2(2, 1), new Vector2(4, 2) }, editor.points);
		}

		[Fact]
		public void TheGeometryWindowEditsACopyThatSaveStores()
		{
			ODODDQQO so = new ODODDQQO { name = "Kerb", objectType = 1 };
			so.nodeList.AddRange(new[] { new Vector2(0, 0), new Vector2(1, 1), new Vector2(2, 0.5f) });
			SideObjectEditor.sideObjects = new List<ODODDQQO> { so };
			SideObjectEditor.SaveObjects();
			EditorHost.ExecuteMenuItem("Window/Road Editor");
			RoadEditorWindow window = (RoadEditorWindow)EditorHost.Windows[0];
			EditorHost.Press("Edit Geometry");
			EditorHost.Pass(window.DrawTools);
			GeometryWindow geometry = EditorHost.Windows.OfType<GeometryWindow>().Single();
			// The manager's entry after the window opens, which is compared with the original list
			// before and after Save.
			ODODDQQO edited = SideObjectEditor.sideObjects[0];

			EditorHost.Press("Mirror Horizontally");
			EditorHost.Pass(geometry);
			// Mirroring changes only the window's copy, so the stored entry still equals the
			// original nodes until Save.
			Assert.Equal(so.nodeList, edited.nodeList);

			EditorHost.Press("Save");
			EditorHost.Pass(geometry);
			// Mirroring negates x and reverses the order: (0, 0), (1, 1), (2, 0.5) become (-2,
			// 0.5), (-1, 1), (0, 0).
			Assert.Equal(new[] { new Vector2(-2, 0.5f), new Vector2(-1, 1), new Vector2(0, 0) }, edited.nodeList);
		}
	}
}
