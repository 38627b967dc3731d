// A stand-in for the Unity engine, not the engine: its immediate-mode GUI. Nothing is rendered:
// each call goes into the frame's draw list, which the host reads.
namespace UnityEngine
{
	// A blank placeholder with a name: the game's art is not here.
	public class Texture : Object { }

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		internal static Vector3? click;
		internal static bool layout;

		internal static void Draw(string what, string text, string name, Rect rect)
		{
			if (!layout)
				PlayerLoop.drawn.Add((what, text, name, rect));
		}

		// As in the engine, the first button of the frame that holds the click takes it.
		internal static bool Clicked(Rect rect)
		{
			if (layout || click is not Vector3 point || !rect.Contains(point))
				return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) => Draw("texture", null, image.name, position);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", text, style.name, position);
		public static void Box(Rect position, string text, GUIStyle style) => Draw("box", text, style.name, position);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", text, style.name, position);
			return Clicked(position);
		}
	}

	public static class GUILayout
	{
		// With no layout engine, the button has the size of its blank placeholder: none.
		public static bool Button(Texture image)
		{
			GUI.Draw("button", null, image.name, default);
			return GUI.Clicked(default);
		}
	}
}
