/*
 * Sets the attached camera's viewport to a centered 16:9 area, with bars filling the rest of the
 * window.
 */
using UnityEngine;

public class fitScreen : MonoBehaviour {
void Start() {
float targetaspect = 16.0f / 9.0f;
float windowaspect = (float)Screen.width / (float)Screen.height;
float scaleheight = windowaspect / targetaspect;
Camera camera = GetComponent<Camera>();
// Windows narrower than 16:9 get bars above and below: 4:3 gives scaleheight 0.75 and y 0.125.
if (scaleheight < 1.0f) {
Rect rect = camera.rect;

rect.width = 1.0f;
rect.height = scaleheight;
rect.x = 0;
rect.y = (1.0f - scaleheight) / 2.0f;

camera.rect = rect;
} else {
float scalewidth = 1.0f / scaleheight;

Rect rect = camera.rect;

rect.width = scalewidth;
rect.height = 1.0f;
rect.x = (1.0f - scalewidth) / 2.0f;
rect.y = 0;

camera.rect = rect;
}
}
}
