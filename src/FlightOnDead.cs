/*
 * Destroys the dead plane's GameObject with no delay. OnDead is virtual, so a subclass can replace
 * this.
 */
using UnityEngine;

public class FlightOnDead : MonoBehaviour {

	public virtual void OnDead (GameObject killer) {
		Destroy(gameObject);
	}
}
