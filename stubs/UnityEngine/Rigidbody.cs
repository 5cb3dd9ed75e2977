// Stand-in for the engine's Rigidbody: a velocity, no simulation.
namespace UnityEngine;

public class Rigidbody : Component {
	public Vector3 velocity;

	public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) {
		velocity += (transform.position - explosionPosition).normalized * explosionForce;
	}
}
