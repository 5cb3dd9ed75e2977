using UnityEngine;

public class Explosion : MonoBehaviour {

	public int Force;
	public int Radius;

	public AudioClip[] Sounds; // Элементы описания звуков для рандомизатора
	// Use this for initialization
	void Start () {
		//ищим все коллайдера в радиусе взрыва
		Vector3 position = transform.position;
		// Every rigidbody whose collider is within Radius gets pushed, with an upward modifier of
		// 3.
		Collider[] cols = Physics.OverlapSphere(position,Radius);

		// The integer Random.Range excludes its maximum, so any clip can be picked. An empty array
		// plays nothing.
		if(Sounds.Length>0) { AudioSource.PlayClipAtPoint(Sounds[Random.Range(0,Sounds.Length)],transform.position); }

		//оказываем на них силу
		foreach(Collider col in cols)
		{
			//Физх
			if(col.GetComponent<Rigidbody>()) { col.GetComponent<Rigidbody>().AddExplosionForce(Force,position,Radius,3.0f); }
		}
	}
}
