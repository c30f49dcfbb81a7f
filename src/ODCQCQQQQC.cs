/*
 * Draws the side panel of a 2D profile-curve editor. The panel edits the selected node's
 * coordinates, swaps node order, traces nodes from a picked asset along an axis within a
 * tolerance, and mirrors or reverses the node list. OQCOODDQQO must run first. It binds the target
 * object, its game object and the ProfileCurveEditor into static fields, which OQQOOCQDQD and
 * OnDestroy1 then dereference. Edits go only to so_editor.points and set isChanged. They reach
 * so.nodeList only through OODQDCODDC, which OnDestroy1 offers to run when changes are pending.
 * All state is static, so every caller shares one set of it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEditor;
using EasyRoads3D;
using EasyRoads3DEditor;

namespace EasyRoads3DEditor
{
	public class ODCQCQQQQC
	{
		/// <summary>
		/// Index into traceStrings (0 x-axis, 1 y-axis, 2 z-axis), passed as the axis argument to
		/// every trace call.
		/// </summary>
		public static int traceInt = 0;
		
		public static ProfileCurveEditor so_editor;
		public static int sideObject;
		
		/// <summary>
		/// Last selection this panel has seen, with -1 for none. It is compared with
		/// so_editor.selectedNode to notice a change of selection and move keyboard focus.
		/// </summary>
		public static int selectedNode = -1;
		/// <summary>
		/// Tolerance handed to the trace calls along with the axis. Editing it in the panel
		/// re-traces at once.
		/// </summary>
		public static float traceOffset = 0.005f;
		public static string[] traceStrings;
		
		public static GameObject so_go;
		public static EasyRoads3D.ODODDQQO so;
		
		public static float stageSelectionGridWidth = 200;
		
		/// <summary>
		/// Asks only when isChanged is set. Answering "no" leaves so.nodeList as it was, so the
		/// edits stay in so_editor.points only.
		/// </summary>
		public static void OnDestroy1()
		{
			
			if (so_editor.isChanged)
			{
				if (EditorUtility.DisplayDialog("Geometry Editor", "Would you like to save the changes made to this object", "yes","no"))
				{
					// Saved as the Save button saves it.
					OODQDCODDC();
				}		
				
				
				
			}
			
		}

		/// <summary>
		/// Must be called before OQQOOCQDQD or OnDestroy1, since both read so_editor and the save
		/// path writes into so.
		/// </summary>
		public static void OQCOODDQQO(int index, ODODDQQO soi, GameObject sso_go, ProfileCurveEditor editor)
		{
			so_go = sso_go;
			so = soi;
			
			sideObject = index;
			so_editor = editor;
		}
		
		/// <summary>
		/// Lays out the panel inside a fixed 190-wide box. The rect is only passed on to
		/// FrameSelected after a successful trace.
		/// </summary>
		public static void OQQOOCQDQD(Rect rect)
		{
			EditorGUILayout.Space();
			GUILayout.Box("", GUILayout.MinWidth(190), GUILayout.MaxWidth(190), GUILayout.Height(280));
			// The negative space pulls the layout back up over the empty box so the area below
			// draws on top of it. The Space(295) at the end then reserves the box's height for
			// whatever follows.
			GUILayout.Space(-290);
			GUILayout.BeginArea(new Rect(5, 15, 190, 300));
			// Naming this control lets FocusControl move keyboard focus here when the selection
			// changes. That takes focus off the X and Y fields so they show the new node's values.
			GUI.SetNextControlName("activeControl");
			
			
			if (so_editor.selectedNode == -1)
			{
				
				GUILayout.Label(new GUIContent("No Node selected", ""), GUILayout.Width(150));
			}
			else if (so_editor.selectedNodes.Count > 1)
			{
				GUILayout.Label(new GUIContent("Mulitple Nodes selected", ""), GUILayout.Width(150));
			}
			else
			{
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label(new GUIContent("Selected Index", ""), GUILayout.Width(120));
				
				
				int current = so_editor.selectedNode;
				//initialize the itemList
				string[] itemList = new string[so_editor.points.Count];
				
				for (int j = 0;j < itemList.Length; j++)
				{
					itemList[j] = j.ToString();
				}
				
				// One popup entry per point. Picking another index swaps the two points rather
				// than changing the selection. For example, with node 2 selected, picking 5
				// exchanges points[2] and points[5], and since selectedNode stays 2 the fields
				// then show the point that was at 5.
				int selected = EditorGUILayout.Popup(so_editor.selectedNode, itemList, EditorStyles.toolbarPopup, GUILayout.Width(50));
				EditorGUILayout.EndHorizontal();
				if (selected != current)
				{
					var temp = so_editor.points[selected];
					so_editor.points[selected] = so_editor.points[current];
					so_editor.points[current] = temp;
				}			
				
				if (selectedNode != so_editor.selectedNode)
				{
					GUI.FocusControl("activeControl");
					selectedNode = so_editor.selectedNode;
				}
				
				
				GUILayout.Space(5);
				
				// Vector2 is a struct, so vec is a copy. It is written back every pass, and
				// isChanged is raised only when a field actually altered it.
				Vector2 vec = so_editor.points[so_editor.selectedNode];
				Vector2 cacheVec = vec;
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label(new GUIContent("X: ", ""), GUILayout.Width(75));
				vec.x = EditorGUILayout.FloatField(vec.x, GUILayout.Width(95));
				EditorGUILayout.EndHorizontal();
				
				EditorGUILayout.BeginHorizontal();
				GUILayout.Label(new GUIContent("Y: ", ""), GUILayout.Width(75));
				vec.y = EditorGUILayout.FloatField(vec.y, GUILayout.Width(95));
				EditorGUILayout.EndHorizontal();
				
				so_editor.points[so_editor.selectedNode] = vec;
				
				if (vec != cacheVec)
				{
					so_editor.isChanged = true;	
				}
				
				
				
			}
			
			EditorGUILayout.Space();
			
			EditorGUILayout.BeginHorizontal();
			GUILayout.Label(new GUIContent("Close Geometry", ""), GUILayout.Width(125));
			// closed is read by OODQDCODDC when saving, where it decides whether the first point
			// is appended again.
			so_editor.closed = EditorGUILayout.Toggle(so_editor.closed);
			EditorGUILayout.EndHorizontal();
			
			GUILayout.Space(15);
			
			GameObject cacheObject = so_go;
			EditorGUILayout.BeginHorizontal();
			GUILayout.Label("Trace Object:", GUILayout.Width(75));
			GUI.SetNextControlName("noFocus");
			// Passing false for allowSceneObjects limits the pick to assets such as prefabs, not
			// objects in the open scene.
			so_go = (GameObject)EditorGUILayout.ObjectField(so_go, typeof(GameObject), false, GUILayout.Width(100));
			EditorGUILayout.EndHorizontal();
			
			// A new trace object replaces all nodes and clears the selection. It is traced on the
			// axis that "Trace on:" shows.
			if (cacheObject != so_go)
			{	
				so_editor.points.Clear();
				so_editor.selectedNode = -1;
				so_editor.selectedNodes.Clear();
				// A null result shows the error dialog. A result of 0 or 1 nodes leaves the list
				// empty with no message. Two or more nodes replace the list and reframe the view.
				List<Vector2> tracedNodes = ProfileCurveEditor.TraceProfile(traceInt, so_go, traceOffset);
				if (tracedNodes != null)
				{
					if (tracedNodes.Count > 1)
					{
						so_editor.isChanged = true;
						so_editor.points = tracedNodes;
						so_editor.FrameSelected(rect);
					}
				}
				else
				{
					EditorUtility.DisplayDialog("Trace Error","No vertices were found on this Axis!\n\nDepending on the rotation of your prefab, trace on the axis for which the value of those vertices that should be found is 0. Alternatively you may increase the offset. But that means vertices can be found that are not positioned at exactly 0!", "Ok");
				}
			}
			
			
			// Filled once on the first draw and then kept for the life of the static.
			if (traceStrings == null)
			{
				traceStrings = new string[3];
				traceStrings[0] = "x-axis";
				traceStrings[1] = "y-axis";
				traceStrings[2] = "z-axis";
			}
			
			
			int cacheTraceInt = traceInt;
			// With no trace object, the offset and axis controls below are drawn disabled until
			// GUI.enabled is reset further down.
			if (so_go == null)
			{
				GUI.enabled = false;	
			}
			
			float cacheOffset = traceOffset;
			
			EditorGUILayout.BeginHorizontal();
			GUILayout.Label(new GUIContent("Offset: ", ""), GUILayout.Width(75));
			traceOffset = EditorGUILayout.FloatField(traceOffset, GUILayout.Width(95));
			EditorGUILayout.EndHorizontal();
			
			// A changed offset re-traces with GetProfilePoints on the current axis. A null or
			// too-short result leaves the node list empty and shows no dialog.
			if (cacheOffset != traceOffset)
			{
				so_editor.points.Clear();
				so_editor.selectedNode = -1;
				so_editor.selectedNodes.Clear();
				List<Vector2> tracedNodes = ProfileCurveEditor.GetProfilePoints(traceInt, so_go, traceOffset);
				if (tracedNodes != null)
				{
					if (tracedNodes.Count > 1)
					{
						so_editor.isChanged = true;
						
						so_editor.points.Clear();
						so_editor.points = tracedNodes;
						so_editor.FrameSelected(rect);
					}
				}
			}
			
			
			EditorGUILayout.BeginHorizontal();
			GUILayout.Label(new GUIContent("Trace on:", ""), GUILayout.Width(75));
			traceInt = EditorGUILayout.Popup(traceInt, traceStrings, GUILayout.Width(90));
			EditorGUILayout.EndHorizontal();
			// A changed axis re-traces the same way as an offset change, but both a null result
			// and one of fewer than two nodes show the error dialog.
			if (traceInt != cacheTraceInt)
			{
				so_editor.points.Clear();
				so_editor.selectedNode = -1;
				so_editor.selectedNodes.Clear();
				List<Vector2> tracedNodes = ProfileCurveEditor.GetProfilePoints(traceInt, so_go, traceOffset);
				if (tracedNodes != null)
				{
					if (tracedNodes.Count > 1)
					{
						so_editor.isChanged = true;
						so_editor.points.Clear();
						so_editor.points = tracedNodes;
						so_editor.FrameSelected(rect);
					}
					else
					{
						EditorUtility.DisplayDialog("Trace Error","No vertices were found on this Axis!\n\nDepending on the rotation of your prefab, trace on the axis for which the value of those vertices that should be found is 0. Alternatively you may increase the offset. But that means vertices can be found that are not positioned at exactly 0!", "Ok");
					}
				}
				else
				{
					EditorUtility.DisplayDialog("Trace Error","No vertices were found on this Axis!\n\nDepending on the rotation of your prefab, trace on the axis for which the value of those vertices that should be found is 0. Alternatively you may increase the offset. But that means vertices can be found that are not positioned at exactly 0!", "Ok");
				}
				
			}
			
			// Auto Connect is enabled only when a node is selected and a trace object is set. It
			// passes the current list and the selected index to SortByNearest.
			if (so_editor.selectedNode != -1 && so_go != null)
			{
				GUI.enabled = true;
			}
			else
			{
				GUI.enabled = false;	
			}
			
			EditorGUILayout.BeginHorizontal();
			GUILayout.Space(80);
			if (GUILayout.Button("Auto Connect", GUILayout.Width(90)))
			{
				so_editor.points = ProfileCurveEditor.SortByNearest(so_editor.points, so_editor.selectedNode);
			}
			EditorGUILayout.EndHorizontal();
			
			// Re-enabled here so the mirror and flip buttons below are always usable.
			GUI.enabled = true;
			
			
			
			EditorGUILayout.Space();
			
			if (GUILayout.Button("Mirror Horizontally", GUILayout.Width(175)))
			{
				
				so_editor.isChanged = true;
				// Axis 0 is passed for the horizontal mirror and 1 for the vertical. The list is
				// then reversed, the same step Flip Faces takes on its own, so a mirror also
				// changes the direction in which the points run.
				so_editor.points = ProfileCurveEditor.MirrorPoints(so_editor.points, 0);
				so_editor.points.Reverse();
			}
			
			if (GUILayout.Button("Mirror Vertcially", GUILayout.Width(175)))
			{
				
				so_editor.isChanged = true;
				so_editor.points = ProfileCurveEditor.MirrorPoints(so_editor.points, 1);
				so_editor.points.Reverse();
			}
			
			EditorGUILayout.Space();
			
			if (GUILayout.Button("Flip Faces", GUILayout.Width(175)))
			{
				
				so_editor.isChanged = true;
				so_editor.points.Reverse();
			}
						
			GUILayout.Space(30);
			GUILayout.EndArea();
			GUILayout.Space(295);
		}
		
		
		/// <summary>
		/// Replaces so.nodeList wholesale with the editor's points and clears isChanged. For
		/// example, three points with closed on are saved as four entries, with point 0 repeated at
		/// the end.
		/// </summary>
		public static void OODQDCODDC ()
		{
			so.nodeList.Clear();					
			so.nodeList.AddRange(so_editor.points);
			// Only so.nodeList gets the closing copy of the first node, so saving again stores it once.
			if (so_editor.closed)
			{
				so.nodeList.Add(so_editor.points[0]);
			}
			
			so_editor.isChanged = false;
		}
		
		public static void OODQQOQCCC()
		{				
				
		}
	}
}
