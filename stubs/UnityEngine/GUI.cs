// Stand-in for the engine's GUI: draws nothing, records what it is given.
using System.Collections.Generic;
namespace UnityEngine;

public static class GUI {
	public static GUISkin skin = new GUISkin();
	// Host only: what was drawn in the last frame.
	public static List<string> drawn = new List<string>();

	public static void Label (Rect position, string text, GUIStyle style) { drawn.Add("label " + text + " at " + position); }
	public static void DrawTexture (Rect position, Texture2D image) { drawn.Add("texture " + image + " at " + position); }
}
