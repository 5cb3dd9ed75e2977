using UnityEngine;

public class DeadTime : MonoBehaviour {

	public float LifeTime = 3;
	// Use this for initialization
	void Start () {
		// Removes the object LifeTime scaled seconds after Start.
		Destroy(gameObject,LifeTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
