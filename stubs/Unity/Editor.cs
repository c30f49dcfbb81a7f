// Stands in for Unity: the UnityEditor services the project calls (assets, preferences, selection,
// scene view, dialogs, editor GUI controls, windows and menu items).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
	/// <summary>Assets are files under the current folder, or objects the host created at a path.</summary>
	public static class AssetDatabase
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly Dictionary<Object, string> paths = new Dictionary<Object, string>();
		internal static readonly Dictionary<string, string> guids = new Dictionary<string, string>();

		public static void CreateAsset(Object asset, string path)
		{
			assets[path] = asset;
			paths[asset] = path;
			if (asset is GameObject) ((GameObject)asset).LeaveScene();
		}

		public static string GetAssetPath(Object assetObject)
		{
			string path;
			return (object)assetObject != null && paths.TryGetValue(assetObject, out path) ? path : "";
		}

		/// <summary>The same path always gives the same GUID, also in another run.</summary>
		public static string AssetPathToGUID(string path)
		{
			if (string.IsNullOrEmpty(path)) return "";
			string guid = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(path))).ToLowerInvariant();
			guids[guid] = path;
			return guid;
		}

		public static string GUIDToAssetPath(string guid)
		{
			string path;
			if (guids.TryGetValue(guid, out path)) return path;
			string root = Directory.GetCurrentDirectory();
			foreach (string file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
			{
				string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
				if (AssetPathToGUID(relative) == guid) return relative;
			}
			return "";
		}

		public static Object LoadAssetAtPath(string assetPath, Type type)
		{
			Object asset;
			if (!assets.TryGetValue(assetPath, out asset))
			{
				// Any existing file loads as a new, empty object of the type asked for, named
				// after the file, unlike Unity, which imports the file's content.
				if (!File.Exists(assetPath)) return null;
				string name = Path.GetFileNameWithoutExtension(assetPath);
				asset = type == typeof(GameObject) ? new GameObject(name, false) : (Object)Activator.CreateInstance(type);
				asset.name = name;
				assets[assetPath] = asset;
				paths[asset] = assetPath;
			}
			return type.IsInstanceOfType(asset) ? asset : null;
		}
	}

	/// <summary>A key/value store kept for the run; a missing key reads "".</summary>
	public static class EditorPrefs
	{
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Selection
	{
		public static GameObject activeGameObject { get; set; }
	}

	/// <summary>The stand-in keeps no undo history.</summary>
	public static class Undo
	{
		public static void RegisterUndo(Object objectToUndo, string name) { }
	}

	public class SceneView
	{
		static SceneView last;

		public static SceneView lastActiveSceneView
		{
			get { return last ?? (last = new SceneView()); }
			internal set { last = value; }
		}

		public Vector3 pivot;
		public Quaternion rotation = Quaternion.identity;
		public float size = 10f;
		public Camera camera = new GameObject("SceneCamera", false).AddComponent<Camera>();

		public void LookAtDirect(Vector3 point, Quaternion direction, float newSize)
		{
			pivot = point;
			rotation = direction;
			size = newSize;
		}

		/// <summary>
		/// Does nothing here, unlike Unity, where it redraws the scene view.
		/// </summary>
		public void Repaint() { }
	}

	public static class EditorUtility
	{
		public static bool DisplayDialog(string title, string message, string ok)
		{
			// The button labels are ignored and the answer comes from the host, unlike Unity,
			// which shows a modal dialog with those buttons.
			return EditorHost.Dialog(title, message, true);
		}

		public static bool DisplayDialog(string title, string message, string ok, string cancel)
		{
			return EditorHost.Dialog(title, message, false);
		}

		/// <summary>The path the host gave, or "" as for a cancelled panel.</summary>
		public static string OpenFilePanel(string title, string directory, string extension)
		{
			return EditorHost.FilePanelPath;
		}

		/// <summary>The path the host gave, or "" as for a cancelled panel.</summary>
		public static string SaveFilePanel(string title, string directory, string defaultName, string extension)
		{
			return EditorHost.FilePanelPath;
		}
	}

	public static class EditorStyles
	{
		public static readonly GUIStyle label = new GUIStyle();
		public static readonly GUIStyle textField = new GUIStyle();
		public static readonly GUIStyle toolbarButton = new GUIStyle();
		public static readonly GUIStyle toolbarPopup = new GUIStyle();
	}

	public static class Handles
	{
		public static Color color = Color.white;

		public static void DrawLine(Vector3 p1, Vector3 p2) { EditorHost.Lines.Add("Line: " + p1 + " - " + p2); }
		public static void DrawSolidDisc(Vector3 center, Vector3 normal, float radius) { EditorHost.Lines.Add("Disc: " + center); }
	}

	public static class EditorGUILayout
	{
		public static void Space() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }

		public static int Popup(int selectedIndex, string[] displayedOptions, params GUILayoutOption[] options)
		{
			return EditorHost.Field("Popup", selectedIndex, null, displayedOptions);
		}

		public static int Popup(int selectedIndex, string[] displayedOptions, GUIStyle style, params GUILayoutOption[] options)
		{
			return EditorHost.Field("Popup", selectedIndex, null, displayedOptions);
		}

		public static float FloatField(float value, params GUILayoutOption[] options) { return EditorHost.Field("FloatField", value); }
		public static float FloatField(float value, GUIStyle style, params GUILayoutOption[] options) { return EditorHost.Field("FloatField", value); }

		public static int IntSlider(int value, int leftValue, int rightValue, params GUILayoutOption[] options)
		{
			return Math.Max(leftValue, Math.Min(rightValue, EditorHost.Field("IntSlider", value)));
		}

		public static float Slider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			return Mathf.Clamp(EditorHost.Field("Slider", value), leftValue, rightValue);
		}

		public static bool Toggle(bool value, params GUILayoutOption[] options) { return EditorHost.Field("Toggle", value); }

		public static Object ObjectField(Object obj, Type objType, bool allowSceneObjects, params GUILayoutOption[] options)
		{
			// objType and allowSceneObjects are ignored, so the host may return any object, unlike
			// Unity, which only accepts objects of objType.
			return EditorHost.Field("ObjectField", obj);
		}

		public static void MinMaxSlider(ref float minValue, ref float maxValue, float minLimit, float maxLimit, params GUILayoutOption[] options)
		{
			// Only minValue is read from the host and it is not kept within the limits, and
			// maxValue never changes, unlike Unity, where the slider sets both values within
			// minLimit and maxLimit.
			minValue = EditorHost.Field("MinMaxSlider", minValue);
		}
	}

	public class EditorWindow : ScriptableObject
	{
		internal static readonly List<EditorWindow> open = new List<EditorWindow>();

		public Rect position = new Rect(0, 0, 800, 600);

		/// <summary>The open window of that type, or a new one; as in Unity, a new window gets OnEnable.</summary>
		public static EditorWindow GetWindow(Type t)
		{
			EditorWindow window = open.Find(w => t.IsInstanceOfType(w));
			if (window == null)
			{
				window = (EditorWindow)Activator.CreateInstance(t);
				open.Add(window);
				window.Send("OnEnable");
			}
			return window;
		}

		/// <summary>As in Unity, a closed window gets OnDestroy.</summary>
		public void Close()
		{
			open.Remove(this);
			Send("OnDestroy");
			DestroyImmediate(this);
		}

		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(this, null);
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MenuItem : Attribute
	{
		public readonly string menuItem;
		public MenuItem(string itemName) { menuItem = itemName; }
	}
}

namespace UnityEngine
{
	public class ScriptableObject : Object { }
}
