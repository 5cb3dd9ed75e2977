using UnityEngine;

/// <summary>
/// Adding this adds a PlayerManager to the object.
/// </summary>
[RequireComponent(typeof(PlayerManager))]
public class Plane_Player : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
