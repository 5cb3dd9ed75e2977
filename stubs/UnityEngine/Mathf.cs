// Stand-in for the engine's Mathf.
namespace UnityEngine;

public static class Mathf {
	public static float Floor (float f) { return (float)System.Math.Floor(f); }
}
