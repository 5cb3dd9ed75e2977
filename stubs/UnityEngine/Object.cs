// Stand-in for the engine's Object. A destroyed object tests false.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine;

public class Object {
	public string name;
	internal bool destroyed;
	static Dictionary<Object, float> doomed = new Dictionary<Object, float>();

	public static implicit operator bool (Object obj) { return obj != null && !obj.destroyed; }
	public override string ToString () { return name; }
	internal virtual void Kill () { destroyed = true; }

	public static void Destroy (Object obj, float t = 0) {
		// Without a delay the object is marked destroyed at once, whereas Unity destroys it after
		// the current Update loop.
		if(t > 0) { doomed[obj] = t; } else { obj.Kill(); }
	}

	internal static void CountDown () {
		foreach (Object obj in new List<Object>(doomed.Keys)) {
			doomed[obj] -= Time.deltaTime;
			if(doomed[obj] <= 0) { doomed.Remove(obj); obj.Kill(); }
		}
	}

	public static void DontDestroyOnLoad (Object target) {
		(target as GameObject ?? ((Component)target).gameObject).kept = true;
	}

	public static Object[] FindObjectsOfType (Type type) {
		return GameObject.all.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents(type)).ToArray();
	}

	public static Object FindObjectOfType (Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
}
