// Stand-in for the engine's Physics: an overlap test by distance, no simulation.
using System.Linq;
namespace UnityEngine;

public static class Physics {
	public static Collider[] OverlapSphere (Vector3 position, float radius) {
		return Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
	}
}
