/*
 * Drives the main menu screen. Awake writes default prefs on the first start, shows kill and score
 * totals for both modes, and sets the sound and control icons and mixer volume from the saved
 * prefs. The public methods load scenes and flip settings. The toggles read the current sprite as
 * the setting's state, so they depend on Awake having set the sprites. Prefs written here, such as
 * "level" and "acceleration", are read again by other scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class mainMenu : MonoBehaviour {

public Text worldWardestroyed;
public Text modernWardestroyed;
public Text worldWarscore;
public Text modernWarscore;

public Image soundOnOff;
public Sprite soundOn;
public Sprite soundOff;

public Image controlsToggle;
public Sprite accelOn;
public Sprite accelOff;

public AudioMixer master;

public void loadLevel(string level) {
// Only loads outside MainMenu request an interstitial ad.
if (level != "MainMenu") {
AdMob_Manager.Instance.LoadInterstitial(true);
}
Application.LoadLevel(level); 
if (GoogleAnalytics.Instance) {
GoogleAnalytics.Instance.LogScreen(level);
}
}

/// <summary>
/// The chosen level goes to prefs and the loading2 scene opens first; selectControls later loads it
/// by that pref.
/// </summary>
public void selectLevel(string level) {
PlayerPrefs.SetString("level", level);
Application.LoadLevel("loading2");
}

void Awake() {
// A missing firststart key reads as 0, so these defaults are written once.
if (PlayerPrefs.GetInt ("firststart") == 0) {
PlayerPrefs.SetInt ("firststart", 1);
PlayerPrefs.SetInt ("sound", 1);
PlayerPrefs.SetFloat ("AccelerationSensitivity", 5);
}

worldWardestroyed.text = "Destroyed: " + PlayerPrefs.GetInt("WorldWarkilled");
modernWardestroyed.text = "Destroyed: " + PlayerPrefs.GetInt("ModernWarkilled");
worldWarscore.text = "Score: " + PlayerPrefs.GetInt("WorldWarscore");
modernWarscore.text = "Score: " + PlayerPrefs.GetInt("ModernWarscore");

// The exposed mixer parameter "volume" is 0 when sound is on and -79 when it is off.
if (PlayerPrefs.GetInt ("sound") == 1) {
soundOnOff.sprite = soundOn;
master.SetFloat ("volume", 0f);
}
else {
soundOnOff.sprite = soundOff;
master.SetFloat ("volume", -79f);
}

if (PlayerPrefs.GetInt ("acceleration") == 1) {
controlsToggle.sprite = accelOn;
}
else {
controlsToggle.sprite = accelOff;
}

if (GoogleAnalytics.Instance) {
GoogleAnalytics.Instance.LogScreen("Main menu");
}
}

public void SoundToggle() {
// The shown icon serves as the state, so a sprite other than soundOn counts as off.
if (soundOnOff.sprite == soundOn) {
soundOnOff.sprite = soundOff;
PlayerPrefs.SetInt("sound", 0);
master.SetFloat ("volume", -79f);
}
else {
soundOnOff.sprite = soundOn;
PlayerPrefs.SetInt("sound", 1);
master.SetFloat ("volume", 0f);
}
}

public void ControlsToggle() {
if (controlsToggle.sprite == accelOn) {
controlsToggle.sprite = accelOff;
PlayerPrefs.SetInt ("acceleration", 0);
}
else {
controlsToggle.sprite = accelOn;
PlayerPrefs.SetInt ("acceleration", 1);
}
}


}
