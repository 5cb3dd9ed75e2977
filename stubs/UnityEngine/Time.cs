// Stand-in for the engine's Time.
namespace UnityEngine;

public static class Time {
	public static float deltaTime;
	public static float timeScale = 1;
}
