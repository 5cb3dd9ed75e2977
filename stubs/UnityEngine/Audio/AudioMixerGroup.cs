// Stand-in for the engine's AudioMixerGroup.
namespace UnityEngine.Audio;

public class AudioMixerGroup : Object {
}
