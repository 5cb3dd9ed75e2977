// Stand-in for the engine's Component.
namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
}
