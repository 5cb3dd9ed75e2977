/*
 * Moves the first child's first child to the touch nearest this object while Adjust has been
 * called and AdjustEnd has not.
 */
using UnityEngine;

public class scrollFix : MonoBehaviour {
private GameObject control;
private bool inside = false;

void Awake() {
// Needs a grandchild at index 0 under the first child.
control = transform.GetChild(0).transform.GetChild(0).gameObject;
}

public void Adjust() {
inside = true;
}

public void AdjustEnd() {
inside = false;
}

void Update() {
if (inside && Input.touchCount > 0) {
Touch[] touches = Input.touches;
float distance;
// Touches 10000 or more units away are never picked, so tNumber stays 0.
float shortest = 10000;
int tNumber = 0;
for (int i = 0; i < Input.touchCount; i++) {
distance = Vector2.Distance(transform.position, touches[i].position);
if (distance < shortest) {
shortest = distance;
tNumber = i;
}
}
control.transform.position = Input.GetTouch(tNumber).position;
}
}

}
