// The host's part, as the Unity editor would play it: a small scene, the window opened through its
// menu item, and GUI passes with the registration form filled in. It prints what the window drew.
using System;
using UnityEngine;
using UnityEditor;
using EasyRoads3D;

// A terrain of 33 x 33 samples over 32 x 32 m, 10 m high.
GameObject terrainObject = new GameObject("Terrain");
terrainObject.AddComponent<Terrain>().terrainData = new TerrainData { heightmapResolution = 33, size = new Vector3(32, 10, 32) };

// A road: a strip 4 m wide and 16 m long lying 1 m above the terrain, with its nodes.
GameObject road = new GameObject("Road");
Mesh mesh = new Mesh();
mesh.vertices = new Vector3[] { new Vector3(8, 1, 6), new Vector3(12, 1, 6), new Vector3(8, 1, 22), new Vector3(12, 1, 22) };
mesh.triangles = new int[] { 0, 2, 3, 0, 3, 1 };
road.AddComponent<MeshFilter>().sharedMesh = mesh;
OQDOCCDCDD roadComponent = road.AddComponent<OQDOCCDCDD>();
roadComponent.ODODCCDOQD.Add(new OOQQCOOOOO { position = new Vector3(10, 1, 6) });
roadComponent.ODODCCDOQD.Add(new OOQQCOOOOO { position = new Vector3(10, 1, 22) });

EditorHost.ExecuteMenuItem("Window/Road Editor");
EditorWindow window = EditorHost.Windows[0];

Pass("The window opens");

EditorHost.Press("Register");
Pass("Register with an empty name");

EditorHost.Enter("Name", "A User");
EditorHost.Enter("Email", "user@example.com");
EditorHost.Enter("Licence key", "ABCD-EFGH-IJKL-MNOP");
EditorHost.Press("Register");
Pass("Register with all fields");

void Pass(string title)
{
	EditorHost.Pass(window);
	Console.WriteLine("== " + title);
	foreach (string line in EditorHost.Lines)
	{
		Console.WriteLine("   " + line);
	}
}
