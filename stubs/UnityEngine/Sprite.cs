// Stand-in for the engine's Sprite: a blank placeholder.
namespace UnityEngine;

public class Sprite : Object {
}
