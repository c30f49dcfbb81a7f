/*
 * Builds side objects along one straight three-node road and checks the prefab copies, terrain
 * tree instances and swept meshes placed under the road's transform. Build writes the object to
 * the log, builds it for index 0 with an optional raise, and returns the road's children named
 * after the object. Posts is the common case: a copy every 10 m, 3 m to the road's side.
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
	/// <summary>Side objects built along a straight road of three nodes, 10 m apart along x.</summary>
	public class SideObjectsAlongRoadTests : Host
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own road.
		/// </summary>
		readonly OQDOCCDCDD road = MakeRoad(new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(20, 0, 0));
		/// <summary>
		/// Set by Posts through MakePrefab's out parameter, so a test can change the prefab after
		/// creating the object.
		/// </summary>
		GameObject prefab;

		ODODDQQO Posts()
		{
			return new ODODDQQO { name = "Posts", ODOQDCDDOD = MakePrefab("Assets/post.prefab", out prefab), m_distance = 10, splinePosition = 3 };
		}

		// Saves the side object, as Update Scene does, and builds it along the road.
		List<Transform> Build(ODODDQQO so, float raise = 0)
		{
			SideObjectEditor.sideObjects = new List<ODODDQQO> { so };
			SideObjectEditor.SaveObjects();
			SideObjectEditor.InstantiateSideObjects(road, road.transform, new List<SideObjectParams>(), false, new[] { 0 }, raise);
			return road.transform.Cast<Transform>().Where(t => t.gameObject.name == so.name).ToList();
		}

		[Fact]
		public void CopiesOfThePrefabStandEveryDistanceBesideTheRoadFacingAlongIt()
		{
			List<Transform> holders = Build(Posts());

			Transform copies = Assert.Single(holders);
			Vector3[] places = copies.Cast<Transform>().Select(t => t.position).ToArray();
			// Facing +x, the road's right is -z.
			Assert.Equal(new[] { new Vector3(0, 0, -3), new Vector3(10, 0, -3), new Vector3(20, 0, -3) }, places);
			foreach (Transform t in copies)
			{
				// Facing along +x gives each copy a yaw of 90 degrees.
				Assert.Equal(90f, t.rotation.eulerAngles.y, 3);
			}
		}

		[Fact]
		public void DensityRaiseRotationAndRebuildRules()
		{
			ODODDQQO so = Posts();
			so.density = 0;
			// Zero density still makes the holder but places no copies.
			Assert.Equal(0, Assert.Single(Build(so)).childCount);

			so.density = 1;
			// Rotation choice 1 makes each copy keep the prefab's own 30 degree yaw instead of
			// facing along the road. The raise of 2 m lifts every copy to y 2.
			so.selectedRotation = 1;
			prefab.transform.rotation = Quaternion.Euler(0, 30, 0);
			Transform copies = Assert.Single(Build(so, 2f));
			Assert.Equal(3, copies.childCount);
			foreach (Transform t in copies)
			{
				Assert.Equal(2f, t.position.y);
				Assert.Equal(30f, t.rotation.eulerAngles.y, 3);
			}
		}

		[Fact]
		public void ATerrainTreeObjectAddsTreeInstancesInstead()
		{
			Terrain terrain = MakeTerrain(0);
			// The terrain's corner sits at (-6, -6). A tree at world x 0, z -3 lands at (0 + 6) /
			// 32 and (-3 + 6) / 32, which is 6/32 and 3/32 in normalised terrain space.
			terrain.transform.position = new Vector3(-6, 0, -6);
			terrain.terrainData.treePrototypes = new[] { new TreePrototype { prefab = new GameObject("Oak") } };
			ODODDQQO so = Posts();
			so.terrainTree = 1;
			so.minScale = so.maxScale = 1.5f;

			// A terrain tree object places no child copies, only tree instances.
			Assert.Equal(0, Assert.Single(Build(so)).childCount);

			TreeInstance[] trees = terrain.terrainData.treeInstances;
			Assert.Equal(new[] { new Vector3(6 / 32f, 0, 3 / 32f), new Vector3(16 / 32f, 0, 3 / 32f), new Vector3(26 / 32f, 0, 3 / 32f) }, trees.Select(t => t.position));
			Assert.All(trees, t => Assert.Equal(0, t.prototypeIndex));
			Assert.All(trees, t => Assert.Equal(1.5f, t.widthScale));
		}

		[Fact]
		public void AProceduralObjectSweepsItsProfileWithStartAndEndObjects()
		{
			GameObject start, end;
			ODODDQQO so = new ODODDQQO { name = "Kerb", objectType = 1, splinePosition = 3 };
			so.ODCQCOODDO = MakePrefab("Assets/start.prefab", out start);
			so.OCQQDQCQOO = MakePrefab("Assets/end.prefab", out end);
			so.nodeList.AddRange(new[] { new Vector2(-1, 0), new Vector2(0, 1), new Vector2(1, 0) });

			Transform kerb = Assert.Single(Build(so));

			Mesh mesh = kerb.gameObject.GetComponent<MeshFilter>().sharedMesh;
			Assert.NotNull(kerb.gameObject.GetComponent<MeshRenderer>());
			// Three profile nodes at each of three road points give 9 vertices. Vertex 4 is
			// profile node (0, 1) at the middle point x 10, which becomes (10, 1, -3) after the 3
			// m offset.
			Assert.Equal(3 * 3, mesh.vertices.Length);
			Assert.Equal(new Vector3(10, 1, -3), mesh.vertices[4]);
			// There are 2 spans along the road and 2 along the profile, each a quad of 2 triangles
			// with 3 indices, which makes 24.
			Assert.Equal(2 * 2 * 2 * 3, mesh.triangles.Length);
			Assert.Equal(new[] { "start(Clone)", "end(Clone)" }, kerb.Cast<Transform>().Select(t => t.gameObject.name));
			// The start and end objects stand at the first and last road points, with the same
			// offset.
			Assert.Equal(new[] { new Vector3(0, 0, -3), new Vector3(20, 0, -3) }, kerb.Cast<Transform>().Select(t => t.position));
		}
	}
}
