using UnityEngine;

public class MouseLock {

	// Setting it locks or frees the cursor.
	public static bool MouseLocked {
		get { return Cursor.lockState == CursorLockMode.Locked; }
		set {
			Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None;
			Cursor.visible = !value;
		}
	}
}
