// Stand-in for the engine's MonoBehaviour: messages called by name each frame.
using System.Reflection;
namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	internal bool started;

	internal void Call (string message) {
		MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		try {
			if(method != null) { method.Invoke(this, null); }
		} catch (TargetInvocationException e) {
			Debug.LogError(GetType() + "." + message + ": " + e.InnerException.Message);
		}
	}

	internal static void Send (string message) {
		foreach (GameObject go in GameObject.all.ToArray()) {
			foreach (Component component in go.components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if(!behaviour || !behaviour.enabled || !go.activeInHierarchy) { continue; }
				if(!behaviour.started) { behaviour.started = true; behaviour.Call("Start"); }
				if(message != "Start") { behaviour.Call(message); }
			}
		}
	}
}
