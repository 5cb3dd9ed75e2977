/*
 * Each frame, scans every AudioSource and logs those without a mixer group.
 */
using UnityEngine;

public class findAudio : MonoBehaviour {

void Update () {
// A full scene search runs every frame.
Object[] allAudioSources = Object.FindObjectsOfType( typeof(AudioSource) );
foreach (AudioSource audioSource in allAudioSources)
{
if (audioSource.outputAudioMixerGroup == null) {
Debug.Log("Found bug in " + audioSource.gameObject.name);
}
        }
}
}
