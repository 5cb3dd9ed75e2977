using UnityEngine;

/// <summary>
/// Adding this adds an AIController to the object.
/// </summary>
[RequireComponent(typeof(AIController))]
public class Plane_AI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
