// Stand-in for the engine's Collider.
namespace UnityEngine;

public class Collider : Component {
}
