/*
 * Drives the side object manager through the Road Editor window's tools pass and checks
 * SideObjectEditor's static lists and the log at OOOODDDDDQ.logPath. Each test writes its starting
 * objects with Save and then opens the window, so the manager starts from that log. Presses and
 * field values are queued with EditorHost and take effect in the next DrawTools pass, so each
 * action is followed by a pass. Results are read back through ODDOOCQDQQ.ODQCDOCDOO, LoadData or
 * Init, and closing the window is checked for what it does to the log.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEditor;
using EasyRoads3D;
using EasyRoads3DEditor;
using Xunit;

namespace RoadEditor.Tests
{
	/// <summary>The side object manager and its log.</summary>
	public class SideObjectManagerTests : Host
	{
		/// <summary>
		/// Takes the first open window, so no other window may be open when this is called.
		/// </summary>
		static RoadEditorWindow OpenWindow()
		{
			EditorHost.ExecuteMenuItem("Window/Road Editor");
			return (RoadEditorWindow)EditorHost.Windows[0];
		}

		static void Save(params ODODDQQO[] sos)
		{
			// Replaces the manager's list with exactly these objects, in order, and writes them to
			// the log.
			SideObjectEditor.sideObjects = new List<ODODDQQO>(sos);
			SideObjectEditor.SaveObjects();
		}

		[Fact]
		public void ACreatedSideObjectIsSavedToTheLog()
		{
			RoadEditorWindow window = OpenWindow();
			EditorHost.Pass(window.DrawTools);
			// With an empty log the panel asks for a first object. Naming it and pressing Continue
			// creates it, and the next pass takes the distance and saves.
			Assert.Contains("Label: Start by creating a new side object!", EditorHost.Lines);

			EditorHost.Enter("Object name", "Posts");
			EditorHost.Press("Continue");
			EditorHost.Pass(window.DrawTools);
			EditorHost.Enter("Distance", 12f);
			EditorHost.Press("Save Objects");
			EditorHost.Pass(window.DrawTools);

			// Reading the log back must give exactly one object with the entered name and
			// distance.
			ODODDQQO so = Assert.Single(ODDOOCQDQQ.ODQCDOCDOO(false));
			Assert.Equal("Posts", so.name);
			Assert.Equal(12f, so.m_distance);
		}

		[Fact]
		public void TheLogReadsBackWhatWasSavedInADecimalCommaCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// de-DE writes 2.5 as "2,5". The log must hold that form and still read back every
			// field exactly; finally restores the culture for later tests.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				ODODDQQO so = new ODODDQQO { name = "Kerb", id = "12345678", objectType = 1, m_distance = 2.5f, splinePosition = -1.25f, selectedRotation = 2, align = "3", weld = false, markerActive = false, sidewaysOffset = 0.5f, density = 0.75f, terrainTree = 1, minScale = 0.9f, maxScale = 1.1f, sidewaysDistanceUpdate = 2 };
				so.nodeList.AddRange(new[] { new Vector2(-0.5f, 0), new Vector2(0.25f, 1.5f) });
				so.ODOQDCDDOD = MakePrefab("Assets/kerb.prefab", out _);
				// A second record checks that the read keeps the records and their order apart.
				Save(so, new ODODDQQO { name = "Posts" });
				Assert.Contains("|2,5|", File.ReadAllText(OOOODDDDDQ.logPath));

				SideObjectEditor.LoadData(0);

				Assert.Equal(new[] { "Kerb", "Posts" }, SideObjectEditor.roadObjects);
				ODODDQQO read = SideObjectEditor.sideObjects[0];
				// Fields are compared as one array so a mismatch shows which field failed. The
				// prefab path is read back into goPath.
				Assert.Equal(new object[] { "12345678", 1, 2.5f, -1.25f, 2, "3", false, false, 0.5f, 0.75f, 1, 0.9f, 1.1f, 2, so.ODOQDCDDOD, "Assets/kerb.prefab" },
					new object[] { read.id, read.objectType, read.m_distance, read.splinePosition, read.selectedRotation, read.align, read.weld, read.markerActive, read.sidewaysOffset, read.density, read.terrainTree, read.minScale, read.maxScale, read.sidewaysDistanceUpdate, read.ODOQDCDDOD, read.goPath });
				Assert.Equal(so.nodeList, read.nodeList);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ARenamedSideObjectKeepsItsNameThroughSaveAndReload()
		{
			Save(new ODODDQQO { name = "Posts" });
			RoadEditorWindow window = OpenWindow();
			EditorHost.Pass(window.DrawTools);

			// The new name, once saved, must come back from Init in both roadObjects and the
			// object itself.
			EditorHost.Enter("Object name", "Fence");
			EditorHost.Press("Save Objects");
			EditorHost.Pass(window.DrawTools);
			SideObjectEditor.Init();

			Assert.Equal(new[] { "Fence" }, SideObjectEditor.roadObjects);
			Assert.Equal("Fence", SideObjectEditor.sideObjects[0].name);
		}

		[Fact]
		public void ImportedSideObjectsAreAddedAndSaved()
		{
			Save(new ODODDQQO { name = "Imported" });
			// The first save is moved aside as the import file. The second save becomes the log
			// the window loads, so the import appends Imported after Posts and saves both.
			File.Move(OOOODDDDDQ.logPath, "objects.er3dObjects");
			Save(new ODODDQQO { name = "Posts" });
			RoadEditorWindow window = OpenWindow();
			EditorHost.Pass(window.DrawTools);

			EditorHost.FilePanelPath = "objects.er3dObjects";
			EditorHost.Press("Import Objects");
			EditorHost.Pass(window.DrawTools);

			Assert.Equal(new[] { "Posts", "Imported" }, SideObjectEditor.roadObjects);
			Assert.Equal(2, ODDOOCQDQQ.ODQCDOCDOO(false).Count);
		}

		[Fact]
		public void UpdateSceneRebuildsOnEveryRoadAndClosingWithoutSaveRestoresTheLog()
		{
			Save(new ODODDQQO { name = "Posts", ODOQDCDDOD = MakePrefab("Assets/post.prefab", out _) });
			string saved = File.ReadAllText(OOOODDDDDQ.logPath);
			// Two 20 m roads set far apart. At a 5 m distance each road's single holder gets 5
			// copies, at 0, 5, 10, 15 and 20 m.
			OQDOCCDCDD first = MakeRoad(new Vector3(0, 0, 0), new Vector3(20, 0, 0));
			OQDOCCDCDD second = MakeRoad(new Vector3(0, 0, 50), new Vector3(0, 0, 70));
			RoadEditorWindow window = OpenWindow();
			EditorHost.Pass(window.DrawTools);

			// The first edit after loading is not counted, as the panel skips the change its reload makes.
			EditorHost.Enter("Distance", 20f);
			EditorHost.Pass(window.DrawTools);
			EditorHost.Enter("Distance", 5f);
			EditorHost.Pass(window.DrawTools);
			EditorHost.Press("Update Scene");
			EditorHost.Pass(window.DrawTools);

			Assert.Equal(5, first.transform.Cast<Transform>().Single().childCount);
			Assert.Equal(5, second.transform.Cast<Transform>().Single().childCount);
			// Update Scene writes the edit to the log, but closing without Save Objects puts the
			// earlier text back.
			Assert.NotEqual(saved, File.ReadAllText(OOOODDDDDQ.logPath));

			window.Close();
			Assert.Equal(saved, File.ReadAllText(OOOODDDDDQ.logPath));
		}

		[Fact]
		public void ReopeningTheWindowStartsTheManagerAfresh()
		{
			RoadEditorWindow window = OpenWindow();
			EditorHost.Pass(window.DrawTools);
			EditorHost.Enter("Object name", "Posts");
			EditorHost.Press("Continue");
			EditorHost.Pass(window.DrawTools);
			window.Close();
			// The created object was never saved, so a fresh window lists only "none".
			OpenWindow().Close();
			Assert.Equal(new[] { "none" }, SideObjectEditor.roadObjects);

			Save(new ODODDQQO { name = "A" }, new ODODDQQO { name = "B" });
			// Each button changes the selection without saving. Reopening must show the first
			// stored object, A, and leave the stored list as it was.
			foreach (string button in new[] { "Create New Object", "Duplicate Object" })
			{
				window = OpenWindow();
				EditorHost.Press(button);
				EditorHost.Pass(window.DrawTools);
				window.Close();
				window = OpenWindow();
				EditorHost.Pass(window.DrawTools);
				window.Close();
				Assert.Contains("TextField [Object name]: A", EditorHost.Lines);
				Assert.Equal(new[] { "A", "B" }, SideObjectEditor.roadObjects);
			}
		}

		[Fact]
		public void UpdateSceneIsEnabledForANewOrDuplicatedObjectAfterAnEdit()
		{
			Save(new ODODDQQO { name = "Posts" });
			RoadEditorWindow window = OpenWindow();
			// One window serves both cases, so the second button acts on the state the first left
			// behind.
			foreach (string button in new[] { "Create New Object", "Duplicate Object" })
			{
				EditorHost.Press(button);
				EditorHost.Pass(window.DrawTools);
				EditorHost.Enter("Object name", button);
				EditorHost.Press("Continue");
				EditorHost.Pass(window.DrawTools);
				EditorHost.Enter("Distance", 5f);
				EditorHost.Pass(window.DrawTools);
				Assert.Contains("Button: Update Scene", EditorHost.Lines);
			}
		}

		[Fact]
		public void DeleteObjectIsDisabledWhileNoStoredObjectIsSelected()
		{
			RoadEditorWindow window = OpenWindow();
			EditorHost.Press("Delete Object");
			EditorHost.Pass(window.DrawTools);
			// An empty log leaves nothing stored to select, so the button is drawn disabled.
			Assert.Contains("Button: Delete Object (disabled)", EditorHost.Lines);

			Save(new ODODDQQO { name = "Posts" });
			window.Close();
			window = OpenWindow();
			EditorHost.Press("Create New Object");
			EditorHost.Pass(window.DrawTools);
			// The new object is not stored yet, so the one stored object remains and the pass
			// still draws on to Export Terrain.
			EditorHost.Press("Delete Object");
			EditorHost.Pass(window.DrawTools);

			Assert.Single(SideObjectEditor.sideObjects);
			Assert.Contains("Button: Export Terrain", EditorHost.Lines);
		}

		[Fact]
		public void ExportedSideObjectsImportThroughTheWindow()
		{
			Save(new ODODDQQO { name = "Posts", m_distance = 7 });
			RoadEditorWindow window = OpenWindow();

			SideObjectEditor.ExportObjects();
			// An export with no path chosen must add nothing to the working folder.
			Assert.Single(Directory.GetFileSystemEntries("."));
			EditorHost.FilePanelPath = "exported.er3dObjects";
			SideObjectEditor.ExportObjects();
			EditorHost.Press("Import Objects");
			EditorHost.Pass(window.DrawTools);

			// Importing the exported file appends a second Posts with the same distance.
			Assert.Equal(new[] { "Posts", "Posts" }, SideObjectEditor.roadObjects);
			Assert.Equal(7, SideObjectEditor.sideObjects[1].m_distance);
		}

		[Fact]
		public void SaveObjectsClosesTheWindow()
		{
			Save(new ODODDQQO { name = "Posts" });
			RoadEditorWindow window = OpenWindow();

			EditorHost.Press("Save Objects");
			EditorHost.Pass(window.DrawTools);

			// Save Objects closes the window within this pass.
			Assert.Empty(EditorHost.Windows);
		}

		[Fact]
		public void TheTerrainTreePopupListsTheActiveTerrainsTrees()
		{
			Terrain terrain = MakeTerrain(0);
			GameObject oak = new GameObject("Oak");
			terrain.terrainData.treePrototypes = new[] { new TreePrototype { prefab = oak }, new TreePrototype { prefab = new GameObject("Pine") } };
			Save(new ODODDQQO { name = "Trees" });
			RoadEditorWindow window = OpenWindow();

			// The list starts with None and then names each prototype of the active terrain by its
			// prefab, in order.
			Assert.Equal(new[] { "None", "Oak", "Pine" }, SideObjectEditor.terrainTrees);
			EditorHost.Enter("Terrain Vegetation", "Oak");
			EditorHost.Pass(window.DrawTools);
			// Choosing "Oak" selects that prototype's prefab object itself.
			Assert.Same(oak, SideObjectEditor.m_go);
		}
	}
}
