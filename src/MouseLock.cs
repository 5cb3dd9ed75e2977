/*
 * Maps a bool onto the cursor: true locks it, false sets None.
 */
using UnityEngine;

public class MouseLock {

	public static bool MouseLocked {
		get { return Cursor.lockState == CursorLockMode.Locked; }
		set { Cursor.lockState = value ? CursorLockMode.Locked : CursorLockMode.None; }
	}
}
