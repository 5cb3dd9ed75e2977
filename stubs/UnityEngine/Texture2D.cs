// Stand-in for the engine's Texture2D: a blank placeholder.
namespace UnityEngine;

public class Texture2D : Object {
}
