// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUITexture, GUIText) and for
// uGUI (UnityEngine.UI: Text, Image, Button). Nothing is drawn: each control drawn in a frame's
// OnGUI is one line of the screen, and a button returns true once when the host has queued a click
// on its text or its texture's name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public delegate void WindowFunction(int id);

		static bool Draw(string kind, string text)
		{
			Host.gui.Add(kind + ": " + (text ?? "").Replace("\n", " / "));
			return kind == "button" && Host.clicks.Remove(text);
		}

		public static bool Button(Rect position, string text) { return Draw("button", text); }
		public static bool Button(Rect position, Texture image) { return Draw("button", image == null ? null : image.name); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }
		public static void Label(Rect position, string text) { Draw("label", text); }
		public static void Box(Rect position, string text) { Draw("box", text); }

		// Window ids are unique, as in Unity: a window drawn under an id already drawn in the same
		// OnGUI pass takes the place of the earlier one, whose lines leave the screen.
		internal static readonly Dictionary<int, int[]> windows = new Dictionary<int, int[]>();

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			int[] earlier;
			if (windows.TryGetValue(id, out earlier))
			{
				Host.gui.RemoveRange(earlier[0], earlier[1]);
				foreach (var lines in windows.Values) if (lines[0] > earlier[0]) lines[0] -= earlier[1];
			}
			int start = Host.gui.Count;
			Draw("window", text);
			func(id);
			windows[id] = new[] { start, Host.gui.Count - start };
			return clientRect;
		}
	}

	public class GUIStyle
	{
		public Font font;
		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}

	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle window = new GUIStyle();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();
			public void AddListener(Action call) { listeners.Add(call); }
			public void Invoke() { foreach (var call in listeners) call(); }
		}
	}
}
