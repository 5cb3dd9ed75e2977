/*
 * Clears the ads5 pref, then polls until MainMenu has fully streamed and loads it.
 */
using UnityEngine;

public class loadMenu : MonoBehaviour {

void Awake() {
PlayerPrefs.SetInt("ads5", 0);
}

void Update () {
if (Application.GetStreamProgressForLevel("MainMenu") == 1f) {
Application.LoadLevel("MainMenu");
}
}
}
