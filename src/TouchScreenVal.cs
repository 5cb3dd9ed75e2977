/*
 * Wraps one Rect; a touch counts when the Rect contains its position.
 */
using UnityEngine;

public class TouchScreenVal {

	public Rect Area;

	public TouchScreenVal (Rect area) {
		Area = area;
	}

	public bool OnTouchPress (Vector2 touch) {
		return Area.Contains(touch);
	}
}
