// Stand-in for the engine's AudioMixer: keeps its parameters, mixes nothing.
using System.Collections.Generic;
namespace UnityEngine.Audio;

public class AudioMixer : Object {
	Dictionary<string, float> parameters = new Dictionary<string, float>();

	public bool SetFloat (string name, float value) { parameters[name] = value; return true; }
	public bool GetFloat (string name, out float value) { return parameters.TryGetValue(name, out value); }
}
