// Stand-in for the engine's Screen.
namespace UnityEngine;

public static class Screen {
	public static int width = 1920;
	public static int height = 1080;
}
