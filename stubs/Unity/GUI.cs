// Stands in for Unity: the immediate-mode GUI of UnityEngine. Nothing is drawn; each control is
// recorded as a text line and returns what the host scripted (see UnityEditor.EditorHost).
namespace UnityEngine
{
	public enum EventType { MouseDown, MouseUp, MouseDrag, KeyDown, ScrollWheel, Repaint, Layout, ValidateCommand, Used }

	/// <summary>
	/// The numbers of these keys differ from Unity's, which follow character codes, so keys can be
	/// compared by name only.
	/// </summary>
	public enum KeyCode { None, Backspace, Delete, R, Z }

	public class Event
	{
		static Event currentEvent = new Event();

		/// <summary>The event of the GUI pass; the host may set it, and each pass ends with a Repaint one.</summary>
		public static Event current
		{
			get { return currentEvent; }
			set { currentEvent = value ?? new Event(); }
		}

		public EventType type = EventType.Repaint;
		public Vector2 mousePosition;
		public Vector2 delta;
		public int clickCount;
		public bool control;
		public bool alt;
		public bool shift;
		public bool command;
		public KeyCode keyCode;
		public string commandName = "";

		public void Use() { type = EventType.Used; }
	}

	public class GUIContent
	{
		public string text;
		public string tooltip;

		public GUIContent(string text) : this(text, "") { }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}

	public class GUIStyle { }

	public sealed class GUILayoutOption { }

	public static class GUI
	{
		static GUISkin currentSkin = new GUISkin();

		public static bool enabled = true;
		public static bool changed;
		public static Color color = Color.white;

		public static GUISkin skin
		{
			get { return currentSkin; }
			set { currentSkin = value ?? new GUISkin(); }
		}

		public static void Label(Rect position, string text) { UnityEditor.EditorHost.Label(text); }
		/// <summary>
		/// Control names are not kept and FocusControl moves no keyboard focus, unlike Unity.
		/// </summary>
		public static void SetNextControlName(string name) { }
		public static void FocusControl(string name) { }
	}

	public static class GUILayout
	{
		/// <summary>
		/// The size is dropped: these options carry no value, so layout sizes have no effect,
		/// unlike Unity.
		/// </summary>
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption MinWidth(float minWidth) { return new GUILayoutOption(); }
		public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }

		public static void Space(float pixels) { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }

		public static void Box(string text, params GUILayoutOption[] options) { UnityEditor.EditorHost.Box(text); }

		public static void Label(string text, params GUILayoutOption[] options) { UnityEditor.EditorHost.Label(text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { UnityEditor.EditorHost.Label(text); }
		public static void Label(GUIContent content, params GUILayoutOption[] options) { UnityEditor.EditorHost.Label(content.text); }
		public static void Label(GUIContent content, GUIStyle style, params GUILayoutOption[] options) { UnityEditor.EditorHost.Label(content.text); }

		public static bool Button(string text, params GUILayoutOption[] options) { return UnityEditor.EditorHost.Button(text); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return UnityEditor.EditorHost.Button(text); }

		public static string TextField(string text, params GUILayoutOption[] options)
		{
			return UnityEditor.EditorHost.Field("TextField", text);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
		{
			return UnityEditor.EditorHost.Field("Toggle", value, text);
		}

		/// <summary>One button per text; pressing one of them selects it.</summary>
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options)
		{
			return UnityEditor.EditorHost.Toolbar(selected, texts);
		}
	}
}
