using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEditor;
using EasyRoads3DEditor;

namespace EasyRoads3D
{
	public class ODDOOCQDQQ
	{
		// Counters of the licence code.
		public static int OQQQDOQQQD = 0;
		public static int OOQDQDDOCQ = 0;
		public static int OQDOCQDCOC = 0;
		public static int OQCQDOQDOD = 0;
		public static int ODQDDQQODQ = 0;

		/// <summary>
		/// Reads the side objects from the lines SaveObjects writes, field for field in that order. A
		/// null reader gives an empty list.
		/// </summary>
		public static List<ODODDQQO> OOCDDCOQOC(StreamReader sr, bool flag)
		{
			List<ODODDQQO> sos = new List<ODODDQQO>();
			if (sr == null)
			{
				return sos;
			}
			string line;
			while ((line = sr.ReadLine()) != null)
			{
				if (line == "")
				{
					continue;
				}
				string[] f = line.Split('|');
				ODODDQQO so = new ODODDQQO();
				so.name = f[0];
				so.id = f[1];
				so.objectType = int.Parse(f[2]);
				so.ODOQDCDDOD = f[3];
				so.textureGUID = f[4];
				so.m_distance = OCODODDOCQ.flParse(f[5]);
				so.uvx = OCODODDOCQ.flParse(f[6]);
				so.uvy = OCODODDOCQ.flParse(f[7]);
				so.position = int.Parse(f[8]);
				so.splinePosition = OCODODDOCQ.flParse(f[9]);
				so.selectedRotation = int.Parse(f[10]);
				so.nodeList = SideObjectEditor.ParseNodes(f[11]);
				so.ODCQCOODDO = f[12];
				so.OCQQDQCQOO = f[13];
				so.align = f[14];
				so.weld = bool.Parse(f[15]);
				so.combine = bool.Parse(f[16]);
				so.ODOQDOQQOQ = bool.Parse(f[17]);
				so.uvType = int.Parse(f[18]);
				so.markerActive = bool.Parse(f[19]);
				so.childOrder = int.Parse(f[20]);
				so.sidewaysOffset = OCODODDOCQ.flParse(f[21]);
				so.density = OCODODDOCQ.flParse(f[22]);
				so.goPath = f[23];
				so.startPath = f[24];
				so.endPath = f[25];
				so.texturePath = f[26];
				so.terrainTree = int.Parse(f[27]);
				so.minScale = OCODODDOCQ.flParse(f[28]);
				so.maxScale = OCODODDOCQ.flParse(f[29]);
				so.xPosition = OCODODDOCQ.flParse(f[30]);
				so.yPosition = OCODODDOCQ.flParse(f[31]);
				so.oldSidwaysDistance = OCODODDOCQ.flParse(f[32]);
				so.sidewaysDistanceUpdate = int.Parse(f[33]);
				sos.Add(so);
			}
			return sos;
		}

		/// <summary>The side objects saved in the log; it leaves SideObjectEditor.logBackup as it is.</summary>
		public static List<ODODDQQO> ODQCDOCDOO(bool flag)
		{
			StreamReader sr = File.Exists(OOOODDDDDQ.logPath) ? File.OpenText(OOOODDDDDQ.logPath) : null;
			List<ODODDQQO> sos = OOCDDCOQOC(sr, flag);
			if (sr != null)
			{
				sr.Close();
			}
			return sos;
		}

		/// <summary>
		/// Builds side object so along the polyline through the road's nodes, under one child of
		/// parent named after the side object; that child, left by an earlier call, is rebuilt.
		/// Imported objects (type 0) place go, or a terrain tree, every m_distance metres; procedural
		/// objects (type 1) sweep their cross-section (x across the road, y up) along the road.
		/// </summary>
		public static void OODOQQQCQD(ODODDQQO so, List<OOQQCOOOOO> nodes, Transform parent, OQDOCCDCDD road, List<SideObjectParams> param, bool flag, int index, float raise, GameObject go, GameObject startgo, GameObject endgo)
		{
			foreach (Transform child in parent)
			{
				if (child.gameObject.name == so.name)
				{
					Object.DestroyImmediate(child.gameObject);
				}
			}
			GameObject holder = new GameObject(so.name);
			holder.transform.parent = parent;
			if (nodes.Count < 2)
			{
				return;
			}

			if (so.objectType == 0 && (go != null || so.terrainTree > 0))
			{
				Terrain terrain = Terrain.activeTerrain;
				List<TreeInstance> trees = new List<TreeInstance>();
				if (so.terrainTree > 0)
				{
					trees.AddRange(terrain.terrainData.treeInstances);
				}
				float length = 0;
				for (int n = 0; n < nodes.Count - 1; n++)
				{
					length += Vector3.Distance(nodes[n].position, nodes[n + 1].position);
				}
				// The segment holding distance d, and the distance at its start; d only grows, so the
				// walk along the segments goes on from where the last place left it.
				int i = 0;
				float start = 0;
				for (float d = 0; d <= length + 0.001f; d += so.m_distance)
				{
					while (i < nodes.Count - 2 && start + Vector3.Distance(nodes[i].position, nodes[i + 1].position) < d)
					{
						start += Vector3.Distance(nodes[i].position, nodes[i + 1].position);
						i++;
					}
					Vector3 dir = (nodes[i + 1].position - nodes[i].position).normalized;
					float offset = so.splinePosition + Random.Range(-so.sidewaysOffset, so.sidewaysOffset);
					Vector3 pos = nodes[i].position + dir * (d - start) + Across(dir) * offset + Vector3.up * raise;
					if (Random.value >= so.density)
					{
						continue;
					}
					if (so.terrainTree > 0)
					{
						TerrainData td = terrain.terrainData;
						Vector3 local = pos - terrain.transform.position;
						TreeInstance tree = new TreeInstance();
						tree.position = new Vector3(local.x / td.size.x, local.y / td.size.y, local.z / td.size.z);
						tree.prototypeIndex = so.terrainTree - 1;
						tree.widthScale = tree.heightScale = Random.Range(so.minScale, so.maxScale);
						trees.Add(tree);
						continue;
					}
					GameObject copy = PlaceCopy(go, pos, dir, holder);
					if (so.selectedRotation == 1)
					{
						copy.transform.rotation = go.transform.rotation;
					}
					else if (so.selectedRotation == 2)
					{
						copy.transform.rotation = Quaternion.Euler(0, Random.Range(0f, 360f), 0);
					}
				}
				if (so.terrainTree > 0)
				{
					terrain.terrainData.treeInstances = trees.ToArray();
				}
			}
			else if (so.objectType == 1)
			{
				// One ring of the cross-section per road node, two triangles per profile segment
				// between neighbouring rings.
				int count = so.nodeList.Count;
				Vector3[] vertices = new Vector3[nodes.Count * count];
				List<int> triangles = new List<int>();
				for (int k = 0; k < nodes.Count; k++)
				{
					Vector3 across = Across(RoadDirection(nodes, k));
					for (int j = 0; j < count; j++)
					{
						Vector2 p = so.nodeList[j];
						vertices[k * count + j] = nodes[k].position + across * (so.splinePosition + p.x) + Vector3.up * p.y;
						if (k > 0 && j < count - 1)
						{
							int a = (k - 1) * count + j;
							int b = k * count + j;
							triangles.AddRange(new int[] { a, b, b + 1, a, b + 1, a + 1 });
						}
					}
				}
				Mesh mesh = new Mesh();
				mesh.name = so.name;
				mesh.vertices = vertices;
				mesh.triangles = triangles.ToArray();
				holder.AddComponent<MeshFilter>().sharedMesh = mesh;
				MeshRenderer renderer = holder.AddComponent<MeshRenderer>();
				if (so.textureGUID != "")
				{
					renderer.sharedMaterial = (Material)AssetDatabase.LoadAssetAtPath(AssetDatabase.GUIDToAssetPath(so.textureGUID), typeof(Material));
				}
				int last = nodes.Count - 1;
				if (startgo != null)
				{
					PlaceCopy(startgo, nodes[0].position + Across(RoadDirection(nodes, 0)) * so.splinePosition, RoadDirection(nodes, 0), holder);
				}
				if (endgo != null)
				{
					PlaceCopy(endgo, nodes[last].position + Across(RoadDirection(nodes, last)) * so.splinePosition, RoadDirection(nodes, last), holder);
				}
			}
		}

		/// <summary>A copy of prefab at pos, turned to the road's direction dir, under holder.</summary>
		static GameObject PlaceCopy(GameObject prefab, Vector3 pos, Vector3 dir, GameObject holder)
		{
			GameObject copy = (GameObject)Object.Instantiate(prefab);
			copy.transform.position = pos;
			copy.transform.rotation = Quaternion.Euler(0, Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg, 0);
			copy.transform.parent = holder.transform;
			return copy;
		}

		/// <summary>The road's direction at node k, from the node before it to the node after it.</summary>
		static Vector3 RoadDirection(List<OOQQCOOOOO> nodes, int k)
		{
			return (nodes[System.Math.Min(k + 1, nodes.Count - 1)].position - nodes[System.Math.Max(k - 1, 0)].position).normalized;
		}

		/// <summary>The direction across the road, to its right, in the ground plane.</summary>
		static Vector3 Across(Vector3 dir)
		{
			return new Vector3(dir.z, 0, -dir.x).normalized;
		}
	}
}
