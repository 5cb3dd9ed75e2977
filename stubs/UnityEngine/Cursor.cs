// Stand-in for the engine's Cursor.
namespace UnityEngine;

public static class Cursor {
	public static CursorLockMode lockState;
}
