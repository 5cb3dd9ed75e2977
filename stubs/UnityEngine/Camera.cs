// Stand-in for the engine's Camera: renders nothing.
namespace UnityEngine;

public class Camera : Behaviour {
	public Rect rect = new Rect(0, 0, 1, 1);
}
