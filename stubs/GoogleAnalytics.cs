// Stand-in for the Google Analytics plug-in: prints each screen, sends nothing.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics Instance { get { return (GoogleAnalytics)FindObjectOfType(typeof(GoogleAnalytics)); } }

	public void LogScreen (string title) {
		Debug.Log("Analytics screen: " + title);
	}
}
