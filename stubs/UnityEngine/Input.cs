// Stand-in for the engine's Input, fed by the host.
using System.Collections.Generic;
namespace UnityEngine;

public static class Input {
	internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
	public static Touch[] touches = new Touch[0];
	public static Vector3 acceleration;

	// Host only: the key is down in the next frame.
	public static void PressKey (KeyCode key) { keys.Add(key); }
	public static bool GetKeyDown (KeyCode key) { return keys.Contains(key); }
	public static int touchCount { get { return touches.Length; } }
	public static Touch GetTouch (int index) { return touches[index]; }
}
