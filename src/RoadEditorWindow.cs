using UnityEngine;
using UnityEditor;
using System.Collections.Generic;
using EasyRoads3D;

namespace EasyRoads3DEditor
{
	/// <summary>
	/// The extension's window. Each pass draws the registration panel first; the tools (Side
	/// Objects, Terrain, Export Terrain) are drawn only while that panel returns a key.
	/// </summary>
	public class RoadEditorWindow : EditorWindow
	{
		public const string version = "1.0";
		private static readonly string[] tools = { "Side Objects", "Terrain" };
		private int tool = 0;
		// Update Scene wrote the log, and Save Objects has not kept it since.
		private bool unsavedUpdate = false;

		[MenuItem("Window/Road Editor")]
		public static void Open()
		{
			EditorWindow.GetWindow(typeof(RoadEditorWindow));
		}

		void OnEnable()
		{
			// The manager starts as a fresh editor finds it, not as the last window left it.
			SideObjectEditor.roadObjects = null;
			SideObjectEditor.newObjectFlag = false;
			SideObjectEditor.duplicateObjectFlag = false;
			SideObjectEditor.Init();
			// The terrain tree popup lists the active terrain's tree prototypes after "None", as
			// OQDOCCDCDD.OOCQQOOQCQ counts them.
			SideObjectEditor.prototypes = new TreePrototype[0];
			if (Terrain.activeTerrain != null)
			{
				SideObjectEditor.prototypes = Terrain.activeTerrain.terrainData.treePrototypes;
			}
			List<string> trees = new List<string>();
			trees.Add("None");
			foreach (TreePrototype prototype in SideObjectEditor.prototypes)
			{
				trees.Add(prototype.prefab != null ? prototype.prefab.name : "");
			}
			SideObjectEditor.terrainTrees = trees.ToArray();
		}

		void OnGUI()
		{
			if (OQDDOQOCCO.OCQCDOCCCO(version) != "")
			{
				DrawTools();
			}
		}

		public void DrawTools()
		{
			tool = GUILayout.Toolbar(tool, tools);
			if (tool == 1)
			{
				ODDDCQCOQO0.OQQOOCQDQD();
			}
			else
			{
				string strVar = "";
				int intVar = 0;
				GameObject goVar = null;
				ODODDQQO soVar = null;
				string[] strArr = null;
				List<ODODDQQO> sosArr = null;
				int returnType = 0;
				SideObjectEditor.DrawGUI(ref strVar, ref intVar, ref goVar, ref soVar, ref strArr, ref sosArr, ref returnType);
				if (returnType == 1)
				{
					SideObjectEditor.sideObjects.AddRange(sosArr);
					SideObjectEditor.SaveObjects();
					SideObjectEditor.Init();
				}
				else if (returnType == 2)
				{
					GeometryWindow.Open(intVar, soVar, goVar);
				}
				else if (returnType == 3)
				{
					unsavedUpdate = true;
					foreach (OQDOCCDCDD road in (OQDOCCDCDD[])Object.FindObjectsOfType(typeof(OQDOCCDCDD)))
					{
						SideObjectEditor.InstantiateSideObjects(road, road.transform, new List<SideObjectParams>(), false, new int[] { intVar }, 0);
					}
				}
				else if (returnType == 4)
				{
					unsavedUpdate = false;
					Close();
					return;
				}
			}
			if (GUILayout.Button("Export Terrain"))
			{
				ODDDCQCOQO.ExportTerrain();
			}
		}

		void OnDestroy()
		{
			ODDDCQCOQO0.DoDestroy();
			if (unsavedUpdate)
			{
				SideObjectEditor.UndoPreview();
			}
		}
	}
}
