// Stand-in for the engine's GameObject.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine;

public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	internal bool kept;
	public Transform transform;
	public bool activeSelf { get; private set; } = true;

	public GameObject (string name) {
		this.name = name;
		all.Add(this);
		transform = AddComponent<Transform>();
	}

	public GameObject gameObject { get { return this; } }
	public bool activeInHierarchy { get { return activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
	/// <summary>
	/// Only the flag changes here; Unity also sends OnDisable or OnEnable to the object's
	/// behaviours.
	/// </summary>
	public void SetActive (bool value) { activeSelf = value; }
	/// <summary>
	/// Matches whole names only, unlike Unity's Find, which also takes slash-separated paths.
	/// </summary>
	public static GameObject Find (string name) { return all.Find(go => go.name == name && go.activeInHierarchy); }
	public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

	public Component AddComponent (Type type) {
		foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true)) {
			if(!GetComponent(need.type)) { AddComponent(need.type); }
		}
		Component component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		MonoBehaviour behaviour = component as MonoBehaviour;
		if(behaviour && Application.asleep != null) { Application.asleep.Add(behaviour); }
		else if(behaviour) { behaviour.Call("Awake"); }
		return component;
	}

	public Component GetComponent (Type type) { return GetComponents(type).FirstOrDefault(); }
	public Component[] GetComponents (Type type) { return components.FindAll(c => type.IsInstanceOfType(c) && c).ToArray(); }
	public T GetComponent<T> () { return (T)(object)GetComponent(typeof(T)); }

	internal override void Kill () {
		base.Kill();
		all.Remove(this);
		foreach (Component component in components) { component.Kill(); }
		foreach (Transform child in transform.children.ToArray()) { child.gameObject.Kill(); }
	}
}
