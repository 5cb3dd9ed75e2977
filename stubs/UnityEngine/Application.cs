// Stand-in for the engine's Application: scenes built by the host, loaded at the next frame.
using System;
using System.Collections.Generic;
namespace UnityEngine;

public static class Application {
	static Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
	static string next;
	internal static List<MonoBehaviour> asleep;
	public static string loadedLevelName { get; private set; } = "";

	// Host only.
	public static void AddScene (string name, Action build) { scenes[name] = build; }

	public static float GetStreamProgressForLevel (string name) { return scenes.ContainsKey(name) ? 1 : 0; }

	public static void LoadLevel (string name) {
		foreach (string scene in scenes.Keys) {
			if(string.Equals(scene, name, StringComparison.OrdinalIgnoreCase)) { next = scene; return; }
		}
		Debug.LogError("Scene '" + name + "' couldn't be loaded");
	}

	// Host only: runs one frame of the given seconds.
	public static void Frame (float seconds) {
		if(next != null) {
			foreach (GameObject go in GameObject.all.ToArray()) {
				if(!go.kept && !go.transform.parent) { go.Kill(); }
			}
			loadedLevelName = next;
			next = null;
			asleep = new List<MonoBehaviour>();
			scenes[loadedLevelName]();
			List<MonoBehaviour> built = asleep;
			asleep = null;
			built.ForEach(b => b.Call("Awake"));
		}
		// deltaTime is the host's fixed step times timeScale, unlike Unity, which measures the
		// real elapsed time.
		Time.deltaTime = seconds * Time.timeScale;
		Object.CountDown();
		MonoBehaviour.Send("Start");
		MonoBehaviour.Send("Update");
		GUI.drawn.Clear();
		MonoBehaviour.Send("OnGUI");
		Input.keys.Clear();
	}
}
