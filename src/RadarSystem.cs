/*
 * Each OnGUI draws the radar texture as a Size square. Right alignments start at width minus Size,
 * middle ones centre it, bottom ones start at height minus Size, and all others stay at 0;
 * PositionOffset is then added.
 */
using UnityEngine;
using HWRcomponent;

public class RadarSystem : MonoBehaviour {

	public Alignment PositionAlignment = Alignment.None;
	public Vector2 PositionOffset;
	public Texture2D NavTexture;
	public float Size = 200;

	void OnGUI () {
		float x = 0;
		float y = 0;
		if(PositionAlignment == Alignment.RightTop || PositionAlignment == Alignment.RightBot) { x = Screen.width - Size; }
		if(PositionAlignment == Alignment.MiddleTop || PositionAlignment == Alignment.MiddleBot) { x = (Screen.width - Size)/2; }
		if(PositionAlignment == Alignment.LeftBot || PositionAlignment == Alignment.RightBot || PositionAlignment == Alignment.MiddleBot) { y = Screen.height - Size; }
		GUI.DrawTexture(new Rect(x + PositionOffset.x, y + PositionOffset.y, Size, Size), NavTexture);
	}
}
