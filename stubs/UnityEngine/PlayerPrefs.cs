// Stand-in for the engine's PlayerPrefs, kept in memory.
using System.Collections.Generic;
namespace UnityEngine;

public static class PlayerPrefs {
	// Host only: every saved setting.
	public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

	static T Get<T> (string key, T none) {
		object value;
		return saved.TryGetValue(key, out value) && value is T ? (T)value : none;
	}

	public static int GetInt (string key) { return Get(key, 0); }
	public static float GetFloat (string key) { return Get(key, 0f); }
	public static string GetString (string key) { return Get(key, ""); }
	public static void SetInt (string key, int value) { saved[key] = value; }
	public static void SetFloat (string key, float value) { saved[key] = value; }
	public static void SetString (string key, string value) { saved[key] = value; }
	public static void DeleteAll () { saved.Clear(); }
}
