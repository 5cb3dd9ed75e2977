using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with nothing saved, and reads what was logged.
public class EngineTest {
	protected StringWriter log = new StringWriter();

	public EngineTest () {
		Console.SetOut(log);
		Application.AddScene("empty", () => { });
		Application.LoadLevel("empty");
		Application.Frame(0);
		foreach (Transform kept in Object.FindObjectsOfType(typeof(Transform))) { Object.Destroy(kept.gameObject); }
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.width = 1920;
		Screen.height = 1080;
		Input.touches = new Touch[0];
	}

	protected static Touch Finger (float x, float y) {
		return new Touch { position = new Vector2(x, y) };
	}
}
