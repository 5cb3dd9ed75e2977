// Stand-in for the engine's Behaviour.
namespace UnityEngine;

public class Behaviour : Component {
	public bool enabled = true;
}
