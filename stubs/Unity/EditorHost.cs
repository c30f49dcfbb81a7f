// Stands in for Unity: the editor's own part, which a host program or test plays. It opens menu
// items, runs GUI passes, scripts the user's input and reads back what the GUI showed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
	public static class EditorHost
	{
		/// <summary>What the last GUI pass showed, one control, label, dialog or line a row.</summary>
		public static readonly List<string> Lines = new List<string>();

		/// <summary>"title: message" of every dialog since the last Reset.</summary>
		public static readonly List<string> Dialogs = new List<string>();

		/// <summary>The button a two-button dialog returns: true for ok.</summary>
		public static bool DialogAnswer = true;

		/// <summary>The path a file panel returns; "" is a cancelled panel.</summary>
		public static string FilePanelPath = "";

		static readonly HashSet<string> presses = new HashSet<string>();
		static readonly Dictionary<string, object> entries = new Dictionary<string, object>();
		// For each control drawn without a label before it, the label drawn right after it, by the
		// control's number in the pass; the last pass's list names such controls in this pass.
		static Dictionary<int, string> labelsAfter = new Dictionary<int, string>();
		static Dictionary<int, string> lastLabelsAfter = new Dictionary<int, string>();
		static string pendingLabel;
		static int controlCount;
		static int unlabelledControl = -1;

		public static IList<EditorWindow> Windows { get { return EditorWindow.open.AsReadOnly(); } }

		/// <summary>The button with this text returns true in the next pass.</summary>
		public static void Press(string text) { presses.Add(text.Trim()); }

		/// <summary>The field after this label returns the value in the next pass.</summary>
		public static void Enter(string label, object value) { entries[label.Trim()] = value; }

		/// <summary>Runs the static method marked [MenuItem(path)], as the editor's menu does.</summary>
		public static void ExecuteMenuItem(string path)
		{
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry != null)
			{
				foreach (AssemblyName name in entry.GetReferencedAssemblies()) Assembly.Load(name);
			}
			string unity = typeof(MenuItem).Assembly.GetName().Name;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				// Menu items live in the assemblies built against the editor.
				if (!Array.Exists(assembly.GetReferencedAssemblies(), n => n.Name == unity)) continue;
				foreach (Type type in assembly.GetTypes())
				{
					foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					{
						MenuItem item = method.GetCustomAttribute<MenuItem>();
						if (item != null && item.menuItem == path)
						{
							method.Invoke(null, null);
							return;
						}
					}
				}
			}
			throw new ArgumentException("No menu item " + path);
		}

		/// <summary>One OnGUI pass of the window.</summary>
		public static void Pass(EditorWindow window) { Pass(() => window.Send("OnGUI")); }

		/// <summary>
		/// One GUI pass: the presses and entries scripted before it apply to it alone, and the host's
		/// Event.current, if any, is replaced by a Repaint event after it.
		/// </summary>
		public static void Pass(Action gui)
		{
			Lines.Clear();
			labelsAfter = new Dictionary<int, string>();
			pendingLabel = null;
			controlCount = 0;
			unlabelledControl = -1;
			GUI.changed = false;
			GUI.enabled = true;
			try
			{
				gui();
			}
			finally
			{
				presses.Clear();
				entries.Clear();
				lastLabelsAfter = labelsAfter;
				Event.current = new Event();
			}
		}

		/// <summary>Empties the scene, the assets, the preferences, the windows and the scripted input.</summary>
		public static void Reset()
		{
			foreach (EditorWindow w in new List<EditorWindow>(EditorWindow.open)) w.Close();
			foreach (GameObject go in new List<GameObject>(Object.scene)) Object.DestroyImmediate(go);
			AssetDatabase.assets.Clear();
			AssetDatabase.paths.Clear();
			AssetDatabase.guids.Clear();
			EditorPrefs.values.Clear();
			Selection.activeGameObject = null;
			SceneView.lastActiveSceneView = null;
			Lines.Clear();
			Dialogs.Clear();
			DialogAnswer = true;
			FilePanelPath = "";
			presses.Clear();
			entries.Clear();
			lastLabelsAfter.Clear();
			Event.current = new Event();
		}

		internal static void Label(string text)
		{
			Lines.Add("Label: " + text);
			// A label right after an unlabelled control names that control, not the next one.
			if (unlabelledControl >= 0) labelsAfter[unlabelledControl] = text.Trim();
			else pendingLabel = text.Trim();
			unlabelledControl = -1;
		}

		internal static void Box(string text)
		{
			Lines.Add("Box: " + text);
		}

		internal static bool Button(string text)
		{
			controlCount++;
			pendingLabel = null;
			unlabelledControl = -1;
			bool pressed = GUI.enabled && presses.Contains(text.Trim());
			Lines.Add("Button: " + text + Disabled());
			if (pressed) GUI.changed = true;
			return pressed;
		}

		internal static int Toolbar(int selected, string[] texts)
		{
			controlCount++;
			pendingLabel = null;
			unlabelledControl = -1;
			for (int i = 0; i < texts.Length; i++)
			{
				if (GUI.enabled && presses.Contains(texts[i].Trim())) selected = i;
			}
			for (int i = 0; i < texts.Length; i++)
			{
				Lines.Add("Toolbar: " + texts[i] + (i == selected ? " (selected)" : "") + Disabled());
			}
			return selected;
		}

		/// <summary>
		/// A value control: it returns what the host entered for its label (its own text, the label
		/// drawn just before it, or else the one drawn just after it in the last pass), or the value
		/// passed in.
		/// </summary>
		internal static T Field<T>(string kind, T value, string ownLabel = null, string[] options = null)
		{
			int control = controlCount++;
			string key = ownLabel != null ? ownLabel.Trim() : pendingLabel;
			unlabelledControl = key == null ? control : -1;
			if (key == null) lastLabelsAfter.TryGetValue(control, out key);
			pendingLabel = null;
			object entered;
			if (GUI.enabled && key != null && entries.TryGetValue(key, out entered))
			{
				T result;
				if (options != null && entered is string) result = (T)(object)Array.IndexOf(options, entered);
				else if (entered is T || entered == null) result = (T)entered;
				else result = (T)Convert.ChangeType(entered, typeof(T), CultureInfo.InvariantCulture);
				if (!Equals(result, value)) GUI.changed = true;
				value = result;
			}
			object shown = value;
			if (options != null && value is int && (int)(object)value >= 0 && (int)(object)value < options.Length) shown = options[(int)(object)value];
			if (typeof(Object).IsAssignableFrom(typeof(T))) shown = (Object)(object)value ? ((Object)(object)value).name : "None";
			Lines.Add(kind + " [" + key + "]: " + Convert.ToString(shown, CultureInfo.InvariantCulture) + Disabled());
			return value;
		}

		internal static bool Dialog(string title, string message, bool singleButton)
		{
			Lines.Add("Dialog: " + title + ": " + message);
			Dialogs.Add(title + ": " + message);
			return singleButton || DialogAnswer;
		}

		static string Disabled() { return GUI.enabled ? "" : " (disabled)"; }
	}
}
