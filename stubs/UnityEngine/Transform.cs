// Stand-in for the engine's Transform: parent, children, position and euler angles.
using System.Collections.Generic;
namespace UnityEngine;

public class Transform : Component {
	Transform parentTransform;
	internal List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Vector3 eulerAngles;

	public Transform parent {
		get { return parentTransform; }
		set {
			if(parentTransform) { parentTransform.children.Remove(this); }
			parentTransform = value;
			if(value) { value.children.Add(this); }
		}
	}

	public Vector3 position {
		// Adds parent positions only; Unity also applies the parent's rotation and scale.
		get { return parent ? parent.position + localPosition : localPosition; }
		set { localPosition = parent ? value - parent.position : value; }
	}

	public Transform GetChild (int index) { return children[index]; }
	public Transform Find (string name) { return children.Find(t => t.gameObject.name == name); }
	public void Rotate (Vector3 eulers) { eulerAngles += eulers; }
}
