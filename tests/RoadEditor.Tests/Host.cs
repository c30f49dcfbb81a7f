using System;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEditor;
using EasyRoads3D;
using EasyRoads3DEditor;
using Xunit;

// The code under test keeps its state in statics, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoadEditor.Tests
{
	/// <summary>
	/// Each test starts in an empty scene, in a new empty current folder, with the licence server
	/// stand-in as the proxy of the code's fixed addresses.
	/// </summary>
	public abstract class Host : IDisposable
	{
		static int licencePort;
		readonly string previousFolder = Directory.GetCurrentDirectory();
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "road-editor-" + Guid.NewGuid().ToString("N"));

		protected Host()
		{
			if (licencePort == 0)
			{
				LicenceServer.Start(0, port => licencePort = port);
			}
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + licencePort);
			EditorHost.Reset();
			Directory.CreateDirectory(folder);
			Directory.SetCurrentDirectory(folder);
			ODDDCQCOQO0.DoDestroy();
			SideObjectEditor.sideObjects.Clear();
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(previousFolder);
			Directory.Delete(folder, true);
		}

		/// <summary>A terrain of 33 x 33 samples over 32 x 32 m, 10 m high, flat at the given height (0 to 1).</summary>
		protected static Terrain MakeTerrain(float height)
		{
			Terrain terrain = new GameObject("Terrain").AddComponent<Terrain>();
			terrain.terrainData = new TerrainData { heightmapResolution = 33, size = new Vector3(32, 10, 32) };
			float[,] heights = new float[33, 33];
			for (int z = 0; z < 33; z++)
				for (int x = 0; x < 33; x++) heights[z, x] = height;
			terrain.terrainData.SetHeights(0, 0, heights);
			return terrain;
		}

		/// <summary>A flat strip from (x0, y, z0) to (x1, y, z1) facing up, on a GameObject.</summary>
		protected static GameObject MakeStrip(string name, float x0, float x1, float z0, float z1, float y)
		{
			GameObject go = new GameObject(name);
			Mesh mesh = new Mesh();
			mesh.vertices = new Vector3[] { new Vector3(x0, y, z0), new Vector3(x1, y, z0), new Vector3(x0, y, z1), new Vector3(x1, y, z1) };
			mesh.triangles = new int[] { 0, 2, 3, 0, 3, 1 };
			go.AddComponent<MeshFilter>().sharedMesh = mesh;
			return go;
		}

		/// <summary>A road component with nodes at the given points.</summary>
		protected static OQDOCCDCDD MakeRoad(params Vector3[] nodes)
		{
			OQDOCCDCDD road = new GameObject("Road").AddComponent<OQDOCCDCDD>();
			foreach (Vector3 p in nodes)
			{
				road.ODODCCDOQD.Add(new OOQQCOOOOO { position = p });
			}
			return road;
		}

		/// <summary>A prefab asset at path, and its GUID.</summary>
		protected static string MakePrefab(string path, out GameObject prefab)
		{
			prefab = new GameObject(Path.GetFileNameWithoutExtension(path));
			AssetDatabase.CreateAsset(prefab, path);
			return AssetDatabase.AssetPathToGUID(path);
		}
	}
}
