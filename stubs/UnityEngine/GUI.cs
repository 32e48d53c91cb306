// Stand-in for Unity's immediate-mode GUI: a Button returns true in the frame the pointer is released inside
// its rect while GUI.enabled; Box, Button and DrawTexture calls of the frame are kept as the screen's text.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public Font font;
		public int fontSize;
		public GUIStyle() { }
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle box = new GUIStyle("box"), button = new GUIStyle("button"), label = new GUIStyle("label");
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static GUISkin skin = new GUISkin();
		/// What the frame's OnGUI calls drew, one line a call.
		public static readonly List<string> Screen = new List<string>();
		internal static void ResetFrame() { Screen.Clear(); enabled = true; }

		static Vector2 Pointer { get { Vector3 m = Input.mousePosition; return new Vector2(m.x, UnityEngine.Screen.height - m.y); } }
		static string Describe(string kind, Rect r, string text, GUIStyle style)
		{
			string label = string.IsNullOrEmpty(text) ? (style == null || style.name == "" ? "" : "[" + style.name + "]") : "\"" + text + "\"";
			string colour = style == null || style.normal.textColor == Color.black ? "" : " " + style.normal.textColor;
			// Printed in the coordinates `tap` takes: the origin at the bottom left.
			Rect shown = new Rect(r.x, UnityEngine.Screen.height - r.y - r.height, r.width, r.height);
			return kind + " " + label + " at " + shown + colour + (enabled ? "" : " (disabled)");
		}

		public static bool Button(Rect r, string text) { return Button(r, text, skin.button); }
		public static bool Button(Rect r, Texture image) { return Button(r, image == null ? "" : image.name, skin.button); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, image == null ? "" : image.name, style); }
		public static bool Button(Rect r, string text, GUIStyle style)
		{
			Screen.Add(Describe("button", r, text, style));
			return enabled && Input.GetMouseButtonUp(0) && r.Contains(Pointer);
		}
		public static void Box(Rect r, string text) { Box(r, text, skin.box); }
		public static void Box(Rect r, string text, GUIStyle style) { Screen.Add(Describe("box", r, text, style)); }
		public static void Box(Rect r, Texture image, GUIStyle style) { Screen.Add(Describe("box", r, image == null ? "" : image.name, style)); }
		public static void DrawTexture(Rect r, Texture image) { Screen.Add(Describe("texture", r, image == null ? "" : image.name, null)); }
	}
}
