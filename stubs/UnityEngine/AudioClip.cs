// Stand-in for the engine's AudioClip: a blank placeholder.
namespace UnityEngine;

public class AudioClip : Object {
}
