/*
 * Start records Ammo as the refill size. Each Shoot spends one unless ammo is infinite, and the
 * last shot starts a reload. The reload lasts ReloadTime seconds of scaled time and then restores
 * Ammo.
 */
using UnityEngine;

public class WeaponLauncher : MonoBehaviour {

	public Texture2D Icon;
	public int Ammo = 10;
	public bool InfinityAmmo;
	public float ReloadTime = 2;
	// Runs from 1 down to 0 while reloading.
	public float ReloadingProcess;
	private int magazine;

	void Start () {
		magazine = Ammo;
	}

	public void Shoot () {
		if(InfinityAmmo || Ammo <= 0) { return; }
		Ammo--;
		if(Ammo <= 0) { ReloadingProcess = 1; }
	}

	void Update () {
		if(ReloadingProcess > 0) {
			ReloadingProcess -= Time.deltaTime / ReloadTime;
			if(ReloadingProcess <= 0) {
				ReloadingProcess = 0;
				Ammo = magazine;
			}
		}
	}
}
