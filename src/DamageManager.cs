using UnityEngine;

public class DamageManager : MonoBehaviour {

	public int HP = 100;

	public void ApplyDamage (DamagePackage pack) {
		// A plane already down takes no more hits, so it dies once.
		if(HP <= 0) { return; }
		HP -= pack.Damage;
		if(HP <= 0) {
			GetComponent<FlightOnDead>().OnDead(pack.Owner);
		}
	}
}
