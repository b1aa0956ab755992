// A stand-in for the Unity engine's immediate-mode GUI, not Unity itself: nothing reaches a screen.
// A frame keeps what it drew for the host to read, and a tap from the host goes to the first
// button drawn under it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public struct Drawn
		{
			public string kind;
			public string text;
			public Rect rect;
		}

		// What the last frame drew, in order: "texture" (by name), "label" and "button".
		public static readonly List<Drawn> drawn = new List<Drawn> ();
		internal static bool tapped;
		internal static float tapX, tapY;
		static readonly GUISkin builtin = new GUISkin ();
		static GUISkin current;

		public static bool enabled = true;
		public static Color color = new Color (1, 1, 1, 1);

		// Set to null, the skin falls back to the built-in one.
		public static GUISkin skin {
			get { return current ?? builtin; }
			set { current = value; }
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			drawn.Add (new Drawn { kind = "texture", text = image == null ? null : image.name, rect = position });
		}

		public static void Label (Rect position, string text)
		{
			drawn.Add (new Drawn { kind = "label", text = text, rect = position });
		}

		public static bool Button (Rect position, string text)
		{
			drawn.Add (new Drawn { kind = "button", text = text, rect = position });
			if (!tapped || !enabled || tapX < position.x || tapY < position.y || tapX >= position.x + position.width || tapY >= position.y + position.height)
				return false;
			tapped = false;
			return true;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle ();
		public GUIStyle button = new GUIStyle ();
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class Texture2D : Object
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black {
			get { return new Color (0, 0, 0, 1); }
		}

		public static Color yellow {
			get { return new Color (1, 0.92f, 0.016f, 1); }
		}
	}

	// The host sets the size of the screen.
	public static class Screen
	{
		public static int width, height;
	}
}
