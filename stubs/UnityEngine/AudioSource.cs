// Stand-in for the engine's AudioSource: plays nothing, prints what it would play.
using UnityEngine.Audio;
namespace UnityEngine;

public class AudioSource : Behaviour {
	public AudioMixerGroup outputAudioMixerGroup;

	public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Debug.Log("Sound " + clip + " at " + position); }
}
