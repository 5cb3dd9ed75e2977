/*
 * At Start, reads the control mode and tilt sensitivity from PlayerPrefs and fixes the fire area
 * from the screen size at that moment. While Active, each frame turns the plane by (tilt minus the
 * level saved by resetAccel) times the sensitivity. It also fires the current weapon once for each
 * touch inside that area.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public bool Active;
	public bool Acceleration;
	public float AccelerationSensitivity;
	public TouchScreenVal fireTouch;
	private Vector3 level;

	void Start () {
		Acceleration = PlayerPrefs.GetInt("acceleration") == 1;
		AccelerationSensitivity = PlayerPrefs.GetFloat("AccelerationSensitivity");
		// The fire areas of GameUI.ControlsToggle.
		if(Acceleration) {
			fireTouch = new TouchScreenVal(new Rect(Screen.width/2,0,Screen.width/2,Screen.height));
		} else {
			fireTouch = new TouchScreenVal(new Rect(0,0,Screen.width/2,(2*Screen.height)/3));
		}
	}

	public void resetAccel () {
		level = Input.acceleration;
	}

	void Update () {
		if(!Active) { return; }
		if(Acceleration) {
			transform.Rotate((Input.acceleration - level) * AccelerationSensitivity);
		}
		for (int i = 0; i < Input.touchCount; i++) {
			if(fireTouch.OnTouchPress(Input.GetTouch(i).position)) {
				GetComponent<WeaponController>().LaunchWeapon();
			}
		}
	}
}
