// Stands in for Unity: the live scene of UnityEngine (objects, components, meshes, terrains) and
// the ray casts against it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		// Every GameObject created by the host or the project, until it is destroyed or made an asset.
		internal static readonly List<GameObject> scene = new List<GameObject>();

		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>A GameObject is copied with its components and children into the scene; other objects are copied shallowly.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			if (go != null)
			{
				GameObject copy = go.CloneInto(null);
				copy.name = go.name + "(Clone)";
				return copy;
			}
			// A Component is copied alone here and still points to the original's GameObject,
			// which does not list the copy, unlike Unity, which copies the whole GameObject and
			// returns the copy's component.
			Object o = (Object)original.MemberwiseClone();
			o.destroyed = false;
			return o;
		}

		/// <summary>
		/// A Transform passed here is removed like any other component, unlike Unity, which refuses
		/// to destroy a Transform; the object's transform property would then read whatever
		/// component is first in its list.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.parent = null;
				go.Destroy();
			}
			else if (obj is Component)
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
				obj.destroyed = true;
			}
			else if (obj != null)
			{
				obj.destroyed = true;
			}
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in scene)
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
				{
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			// The array has the element type asked for, so callers can cast it, as in Unity.
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (inScene) scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal GameObject CloneInto(Transform parent)
		{
			GameObject copy = new GameObject(name) { layer = layer };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component cc = c.Clone();
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in transform)
			{
				child.gameObject.CloneInto(copy.transform);
			}
			return copy;
		}

		internal void Destroy()
		{
			foreach (Transform child in transform) child.gameObject.Destroy();
			foreach (Component c in components) c.destroyed = true;
			destroyed = true;
			scene.Remove(this);
		}

		/// <summary>Takes the object and its children out of the scene, as an asset is.</summary>
		internal void LeaveScene()
		{
			scene.Remove(this);
			foreach (Transform child in transform) child.gameObject.LeaveScene();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	/// <summary>Keeps its world position and rotation; a parent only groups its children.</summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class MonoBehaviour : Component { }

	public class Camera : Component { }

	public class Material : Object { }

	public class GUISkin : Object { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		/// <summary>
		/// Indices are not checked against the vertices, unlike Unity, which rejects triangles that
		/// point past the vertex array when they are set.
		/// </summary>
		public int[] triangles = new int[0];

		public Bounds bounds
		{
			get
			{
				if (vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
				Bounds b = new Bounds(vertices[0], Vector3.zero);
				foreach (Vector3 v in vertices) b.Encapsulate(v);
				return b;
			}
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
	}

	public class MeshRenderer : Component
	{
		public Material sharedMaterial;
	}

	public class MeshCollider : Component
	{
		public Mesh sharedMesh;
	}

	public enum TextureFormat { ARGB32 }

	public class Texture2D : Object
	{
		readonly Color[,] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			pixels = new Color[width, height];
		}

		public int width { get { return pixels.GetLength(0); } }
		public int height { get { return pixels.GetLength(1); } }
		public void SetPixel(int x, int y, Color color) { pixels[x, y] = color; }
		/// <summary>
		/// Coordinates outside the texture throw here, whereas Unity clamps or repeats them by the
		/// texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[x, y]; }
		public void Apply() { }
	}

	public class Terrain : Component
	{
		public TerrainData terrainData;

		/// <summary>The first terrain of the scene.</summary>
		public static Terrain activeTerrain
		{
			get
			{
				Object[] terrains = FindObjectsOfType(typeof(Terrain));
				return terrains.Length > 0 ? (Terrain)terrains[0] : null;
			}
		}
	}

	public struct TreeInstance
	{
		// Position within the terrain, each axis from 0 to 1.
		public Vector3 position;
		public float widthScale;
		public float heightScale;
		public int prototypeIndex;
	}

	public class TreePrototype
	{
		public GameObject prefab;
	}

	public class DetailPrototype { }

	public class TerrainData : Object
	{
		// Heights from 0 to 1, indexed [y, x] as in Unity.
		float[,] heights = new float[1, 1];
		readonly List<int[,]> detailLayers = new List<int[,]>();
		DetailPrototype[] details = new DetailPrototype[0];
		TreeInstance[] trees = new TreeInstance[0];

		public Vector3 size = new Vector3(1, 1, 1);
		public TreePrototype[] treePrototypes = new TreePrototype[0];

		public int heightmapResolution
		{
			get { return heights.GetLength(0); }
			// Any value is used as given and the heights restart at zero, unlike Unity, which
			// rounds the resolution to a power of two plus one.
			set { heights = new float[value, value]; }
		}

		public int heightmapWidth { get { return heights.GetLength(1); } }
		public int heightmapHeight { get { return heights.GetLength(0); } }

		public float[,] GetHeights(int xBase, int yBase, int width, int height)
		{
			float[,] result = new float[height, width];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) result[y, x] = heights[yBase + y, xBase + x];
			return result;
		}

		public void SetHeights(int xBase, int yBase, float[,] values)
		{
			for (int y = 0; y < values.GetLength(0); y++)
				for (int x = 0; x < values.GetLength(1); x++) heights[yBase + y, xBase + x] = Mathf.Clamp01(values[y, x]);
		}

		/// <summary>The height in metres of a sample; samples past the edge read the nearest edge sample.</summary>
		public float GetHeight(int x, int y)
		{
			x = Math.Max(0, Math.Min(heightmapWidth - 1, x));
			y = Math.Max(0, Math.Min(heightmapHeight - 1, y));
			return heights[y, x] * size.y;
		}

		public int detailResolution { get; private set; }

		public void SetDetailResolution(int detailResolution, int resolutionPerPatch)
		{
			this.detailResolution = detailResolution;
			detailPrototypes = details;
		}

		public DetailPrototype[] detailPrototypes
		{
			get { return details; }
			set
			{
				details = value;
				detailLayers.Clear();
				foreach (DetailPrototype d in value) detailLayers.Add(new int[detailResolution, detailResolution]);
			}
		}

		// Detail layers are indexed [y, x] as in Unity.
		public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
		{
			int[,] result = new int[height, width];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++) result[y, x] = detailLayers[layer][yBase + y, xBase + x];
			return result;
		}

		public void SetDetailLayer(int xBase, int yBase, int layer, int[,] details)
		{
			for (int y = 0; y < details.GetLength(0); y++)
				for (int x = 0; x < details.GetLength(1); x++) detailLayers[layer][yBase + y, xBase + x] = details[y, x];
		}

		public TreeInstance[] treeInstances
		{
			get { return (TreeInstance[])trees.Clone(); }
			set { trees = (TreeInstance[])value.Clone(); }
		}
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// Casts the ray against the front faces of the MeshColliders in the scene whose object's layer
		/// is in layerMask, and gives the nearest hit within maxDistance.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			bool found = false;
			foreach (Object o in Object.FindObjectsOfType(typeof(MeshCollider)))
			{
				MeshCollider collider = (MeshCollider)o;
				Mesh mesh = collider.sharedMesh;
				if (mesh == null || ((1 << collider.gameObject.layer) & layerMask) == 0) continue;
				Transform t = collider.transform;
				int[] tris = mesh.triangles;
				for (int i = 0; i + 2 < tris.Length; i += 3)
				{
					Vector3 a = t.position + t.rotation * mesh.vertices[tris[i]];
					Vector3 b = t.position + t.rotation * mesh.vertices[tris[i + 1]];
					Vector3 c = t.position + t.rotation * mesh.vertices[tris[i + 2]];
					float dist;
					if (HitTriangle(origin, dir, a, b, c, out dist) && dist <= maxDistance && (!found || dist < hitInfo.distance))
					{
						found = true;
						hitInfo.distance = dist;
						hitInfo.point = origin + dir * dist;
					}
				}
			}
			return found;
		}

		// Moller-Trumbore; a triangle seen from its back (Unity winds front faces clockwise) is missed.
		static bool HitTriangle(Vector3 origin, Vector3 dir, Vector3 a, Vector3 b, Vector3 c, out float dist)
		{
			dist = 0;
			Vector3 e1 = b - a, e2 = c - a;
			Vector3 p = Vector3.Cross(dir, e2);
			float det = Vector3.Dot(e1, p);
			if (det < 1e-8f) return false;
			Vector3 s = origin - a;
			float u = Vector3.Dot(s, p) / det;
			if (u < 0 || u > 1) return false;
			Vector3 q = Vector3.Cross(s, e1);
			float v = Vector3.Dot(dir, q) / det;
			if (v < 0 || u + v > 1) return false;
			dist = Vector3.Dot(e2, q) / det;
			return dist >= 0;
		}
	}
}
