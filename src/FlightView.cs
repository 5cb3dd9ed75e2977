/*
 * Keeps a ring of cameras with its own first, and each switch enables only the next one. A
 * destroyed camera keeps its slot but is skipped.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlightView : MonoBehaviour {

	private List<Camera> cameras = new List<Camera>();
	private int current = 0;

	void Awake () {
		cameras.Add(GetComponent<Camera>());
	}

	public void AddCamera (GameObject cam) {
		cameras.Add(cam.GetComponent<Camera>());
	}

	public void SwitchCameras () {
		current = (current + 1) % cameras.Count;
		for (int i = 0; i < cameras.Count; i++) {
			if(cameras[i]) { cameras[i].enabled = i == current; }
		}
	}
}
