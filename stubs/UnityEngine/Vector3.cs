// Stand-in for the engine's Vector3.
using System;
namespace UnityEngine;

public struct Vector3 {
	public float x;
	public float y;
	public float z;

	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }
	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return a + b * -1; }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
}
