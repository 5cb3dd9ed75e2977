/*
 * Saves the control choice as the acceleration pref, loads the level saved in prefs and requests
 * an interstitial ad.
 */
using UnityEngine;

public class selectControls : MonoBehaviour {

public void selectButtons() {
PlayerPrefs.SetInt("acceleration", 0);
Application.LoadLevel(PlayerPrefs.GetString("level"));
AdMob_Manager.Instance.LoadInterstitial(true);
}

public void selectAccelerometer() {
PlayerPrefs.SetInt("acceleration", 1);
Application.LoadLevel(PlayerPrefs.GetString("level"));
AdMob_Manager.Instance.LoadInterstitial(true);
}
}
