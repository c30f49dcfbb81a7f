using UnityEngine;
using UnityEditor;
using System.Collections.Generic;
using EasyRoads3D;

namespace EasyRoads3DEditor
{
	/// <summary>The geometry editor of a procedural side object: the profile curve and its panel.</summary>
	public class GeometryWindow : EditorWindow
	{
		private static readonly Rect curveRect = new Rect(200, 0, 500, 500);
		private ProfileCurveEditor editor;

		public static void Open(int index, ODODDQQO so, GameObject traceObject)
		{
			GeometryWindow window = (GeometryWindow)EditorWindow.GetWindow(typeof(GeometryWindow));
			// The editor works on a copy, since ODCQCQQQQC.OODQDCODDC clears so.nodeList before it
			// adds the editor's points.
			// A profile saved closed repeats its first node at the end; it opens closed, without it.
			List<Vector2> points = new List<Vector2>(so.nodeList);
			bool closed = points.Count > 2 && points[points.Count - 1] == points[0];
			if (closed) points.RemoveAt(points.Count - 1);
			window.editor = new ProfileCurveEditor(curveRect, points, false) { closed = closed };
			ODCQCQQQQC.OQCOODDQQO(index, so, traceObject, window.editor);
		}

		void OnGUI()
		{
			editor.OnGUI(curveRect);
			ODCQCQQQQC.OQQOOCQDQD(curveRect);
			if (GUILayout.Button("Save"))
			{
				ODCQCQQQQC.OODQDCODDC();
			}
		}

		void OnDestroy()
		{
			ODCQCQQQQC.OnDestroy1();
		}
	}
}
