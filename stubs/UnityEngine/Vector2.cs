// Stand-in for the engine's Vector2.
namespace UnityEngine;

public struct Vector2 {
	public float x;
	public float y;

	public Vector2 (float x, float y) { this.x = x; this.y = y; }
	public static float Distance (Vector2 a, Vector2 b) { return ((Vector3)a - b).magnitude; }
	public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
}
