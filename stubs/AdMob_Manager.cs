// Stand-in for the AdMob plug-in: shows no ad, prints and counts each request.
using UnityEngine;

public class AdMob_Manager {
	public static AdMob_Manager Instance = new AdMob_Manager();
	public int Requests;

	public void LoadInterstitial (bool show) {
		Requests++;
		Debug.Log("Interstitial requested");
	}
}
