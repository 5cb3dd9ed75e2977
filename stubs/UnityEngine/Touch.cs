// Stand-in for the engine's Touch.
namespace UnityEngine;

public struct Touch {
	public Vector2 position;
}
