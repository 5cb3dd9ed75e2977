/*
 * Fires the selected launcher; SwitchWeapon steps the index and wraps past the last one to 0.
 */
using UnityEngine;

public class WeaponController : MonoBehaviour {

	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon = 0;

	public void SwitchWeapon () {
		CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
	}

	public void LaunchWeapon () {
		WeaponLists[CurrentWeapon].Shoot();
	}
}
