/*
 * Runs the Terrain panel's pass, ODDDCQCOQO0.OQQOOCQDQD, over a 33 by 33 heightmap and checks
 * heights, trees and detail after Process terrain and Smooth terrain. The constructor builds the
 * terrain and the road strip, selects the strip and runs one pass, so the panel holds both before
 * a test enters values. Heights are normalised to the terrain's height, so the 0.5 m flat reads
 * 0.05 and the 1 m road level reads 0.1. DoDestroy drops the panel's state, and the next pass
 * picks up the scene again.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEditor;
using EasyRoads3DEditor;
using Xunit;

namespace RoadEditor.Tests
{
	/// <summary>
	/// The Terrain panel over a terrain flat at 0.5 m, with a road strip 4 m wide lying at 1.5 m: its
	/// cells are x 10..13, z 8..13.
	/// </summary>
	public class TerrainTests : Host
	{
		readonly Terrain terrain;
		readonly GameObject road;

		public TerrainTests()
		{
			terrain = MakeTerrain(0.05f);
			road = MakeStrip("Road", 10, 14, 8, 14, 1.5f);
			// Layer 5 is set here so the test can check that processing leaves the layer as it
			// found it.
			road.layer = 5;
			Selection.activeGameObject = road;
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
		}

		/// <summary>
		/// GetHeights returns rows by z and columns by x, hence the h[z, x] reads.
		/// </summary>
		float[,] Heights() { return terrain.terrainData.GetHeights(0, 0, 33, 33); }

		/// <summary>
		/// All values are entered before the press, so they take effect in the same pass.
		/// </summary>
		void Process(bool trees, bool detail, int accuracy = 1)
		{
			EditorHost.Enter("Road Height", 50f);
			EditorHost.Enter("Accuracy level", accuracy);
			EditorHost.Enter("Remove Trees", trees);
			EditorHost.Enter("Remove Detail", detail);
			EditorHost.Press("Process terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
		}

		// Farther from the road than the surround reaches.
		static bool Outside(int x, int z) { return x < 3 || x > 20 || z < 1 || z > 20; }

		[Fact]
		public void ProcessTerrainLevelsRoadAndIndentAndBlendsTheSurround()
		{
			Process(true, true);

			float[,] h = Heights();
			for (int z = 0; z < 33; z++)
			{
				for (int x = 0; x < 33; x++)
				{
					if (z >= 8 && z <= 13 && x >= 8 && x <= 13)
						Assert.Equal(0.1f, h[z, x], 4); // road and indent: the road's 1.5 m less 0.5 m
					else if (Outside(x, z))
						Assert.Equal(0.05f, h[z, x]);
					else
						Assert.InRange(h[z, x], 0.05f, 0.1f);
				}
			}
			// x 6 is two cells outside the indent, inside the blend, so it must lie strictly
			// between base and road level.
			Assert.InRange(h[10, 6], 0.051f, 0.099f);
			Assert.Equal(5, road.layer);
			// No MeshCollider is left on the road after processing.
			Assert.Null(road.GetComponent(typeof(MeshCollider)));
		}

		[Fact]
		public void TreesAndDetailUnderTheRoadGoOnlyWhenTheirToggleIsOn()
		{
			TerrainData td = terrain.terrainData;
			td.treePrototypes = new[] { new TreePrototype() };
			// Tree positions are normalised. 11/33, 10/33 falls on the road cells, while the tree
			// at (1, 0, 1) sits on the terrain's far corner and must stay.
			TreeInstance underRoad = new TreeInstance { position = new Vector3(11 / 33f, 0, 10 / 33f) };
			TreeInstance far = new TreeInstance { position = new Vector3(28 / 33f, 0, 28 / 33f) };
			TreeInstance onTheEdge = new TreeInstance { position = new Vector3(1, 0, 1) };
			td.treeInstances = new[] { underRoad, far, onTheEdge };
			// The detail resolution matches the heightmap, so detail[10, 11] is the same z, x cell
			// as the road's middle.
			td.SetDetailResolution(33, 8);
			td.detailPrototypes = new[] { new DetailPrototype() };
			int[,] detail = new int[33, 33];
			detail[10, 11] = 1;
			detail[28, 28] = 1;
			td.SetDetailLayer(0, 0, 0, detail);

			Process(true, false);
			Assert.Equal(new[] { far.position, onTheEdge.position }, td.treeInstances.Select(t => t.position));
			Assert.Equal(1, td.GetDetailLayer(0, 0, 33, 33, 0)[10, 11]);

			td.treeInstances = new[] { underRoad, far };
			// Each toggle acts alone: with only Remove Detail on, both trees stay and only the
			// detail under the road goes.
			Process(false, true);
			Assert.Equal(2, td.treeInstances.Length);
			Assert.Equal(0, td.GetDetailLayer(0, 0, 33, 33, 0)[10, 11]);
			Assert.Equal(1, td.GetDetailLayer(0, 0, 33, 33, 0)[28, 28]);

			td.SetDetailLayer(0, 0, 0, detail);
			// Accuracy 2 still clears the detail under the road and keeps the detail far from it.
			Process(false, true, 2);
			Assert.Equal(0, td.GetDetailLayer(0, 0, 33, 33, 0)[10, 11]);
			Assert.Equal(1, td.GetDetailLayer(0, 0, 33, 33, 0)[28, 28]);
		}

		[Fact]
		public void AlertsStopProcessWithoutARoadMeshAndChangeNothing()
		{
			float[,] before = Heights();

			EditorHost.Enter("Road Mesh", null);
			EditorHost.Press("Process terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			EditorHost.Enter("Road Mesh", new GameObject("No mesh"));
			EditorHost.Press("Process terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);

			// Each missing input raises its own alert and stops before any height changes.
			Assert.Equal(new[] {
				"Alert: Please select the source GameObject first!",
				"Alert: The selected source GameObject does not have a MeshFilter attached!" }, EditorHost.Dialogs);
			Assert.Equal(before, Heights());
		}

		[Fact]
		public void SmoothTerrainWorksAroundTheSurroundOfTheLastProcess()
		{
			Process(true, true);
			float[,] before = Heights();

			// Smoothing works over the surround recorded by the last Process, which is why Process
			// runs first.
			EditorHost.Press("Smooth terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);

			float[,] after = Heights();
			Assert.NotEqual(before[10, 7], after[10, 7]); // a surround sample
			Assert.Equal(before[10, 11], after[10, 11]); // the road's middle
			for (int z = 0; z < 33; z++)
				for (int x = 0; x < 33; x++)
					if (Outside(x, z)) Assert.Equal(before[z, x], after[z, x]);
		}

		[Fact]
		public void AnIndentKeepsItsWidthInMetresAtAHigherAccuracy()
		{
			Process(true, true, 2);

			// The road starts at x 10, so x 8 is 2 m out. At accuracy 2 it must still be levelled,
			// as at accuracy 1.
			Assert.Equal(0.1f, Heights()[10, 8], 4); // 2 m beside the road
		}

		[Fact]
		public void ARoadOverTheTerrainsEdgeIsLevelledAndSmoothedUpToTheEdge()
		{
			ODDDCQCOQO0.DoDestroy();
			// This strip runs from x -4 to 2, across the terrain's edge at x 0. Column 0 must be
			// levelled, and column 1 must stay at road level after smoothing.
			Selection.activeGameObject = MakeStrip("Edge road", -4, 2, 8, 14, 1.5f);
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);

			Process(true, true);
			Assert.Equal(0.1f, Heights()[10, 0], 4);
			EditorHost.Press("Smooth terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			Assert.Equal(0.1f, Heights()[10, 1], 4);
		}

		[Fact]
		public void SmoothTerrainWithoutATerrainOrAnEarlierProcessChangesNothing()
		{
			Process(true, true);
			float[,] before = Heights();
			// With the Terrain field cleared, and later with the panel state dropped, Smooth has
			// no target or no recorded process and leaves every height alone.
			EditorHost.Enter("Terrain", null);
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			EditorHost.Press("Smooth terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			Assert.Equal(before, Heights());

			ODDDCQCOQO0.DoDestroy();
			EditorHost.Press("Smooth terrain");
			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			Assert.Equal(before, Heights());
		}

		[Fact]
		public void AnEvenSurroundBrushFitsItsSize()
		{
			float[,] brush = ODOQDDCOQD.OCQCCQCODC(4);

			// For an even size of 4 the brush is a 3 by 3 cross: peak 1 with 0.5 on each side, set
			// in the top-left corner, with the last row and column left at zero.
			Assert.Equal(new float[,] { { 0, 0.5f, 0, 0 }, { 0.5f, 1, 0.5f, 0 }, { 0, 0.5f, 0, 0 }, { 0, 0, 0, 0 } }, brush);
		}

		[Fact]
		public void TheReopenedPanelTakesTheSceneTerrainAndSelectedRoadAgain()
		{
			ODDDCQCOQO0.DoDestroy();
			// Clearing both the panel state and the scene makes the next pass take the new terrain
			// and selection. The heights checked are the new terrain's.
			EditorHost.Reset();
			Terrain other = MakeTerrain(0.05f);
			GameObject otherRoad = MakeStrip("Other road", 10, 14, 8, 14, 1.5f);
			Selection.activeGameObject = otherRoad;

			EditorHost.Pass(ODDDCQCOQO0.OQQOOCQDQD);
			Assert.Contains("ObjectField [Terrain]: Terrain", EditorHost.Lines);
			Assert.Contains("ObjectField [Road Mesh]: Other road", EditorHost.Lines);
			Process(true, true);
			Assert.Equal(0.1f, other.terrainData.GetHeights(0, 0, 33, 33)[10, 11], 4);
		}

		[Fact]
		public void ExportTerrainWritesEachHeightmapCellAsTwoFaces()
		{
			float[,] h = Heights();
			h[0, 1] = 0.5f;
			terrain.terrainData.SetHeights(0, 0, h);

			ODDDCQCOQO.ExportTerrain();

			string[] lines = File.ReadAllLines("_terrainObj.obj");
			Assert.Equal(33 * 33, lines.Count(l => l.StartsWith("v ")));
			// Height 0.5 at z 0, x 1 shows in the second vertex as y 5 with x written as -1.
			// Vertices run by z, then x.
			Assert.Equal("v -1 5 0", lines.Where(l => l.StartsWith("v ")).ElementAt(1));
			string[] faces = lines.Where(l => l.StartsWith("f ")).ToArray();
			Assert.Equal(32 * 32 * 2, faces.Length);
			// Face indices are 1-based with 33 per row, so 34 is row 1 column 0. Each cell gives
			// two triangles, so 32 by 32 cells give 2048 faces.
			Assert.Equal("f 34/34/34 1/1/1 35/35/35", faces[0]);
			Assert.Equal("f 35/35/35 1/1/1 2/2/2", faces[1]);
		}
	}
}
