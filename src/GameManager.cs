using UnityEngine;

public class GameManager : MonoBehaviour {

	public int Score;
	public int Killed;
	// Seconds of play in scaled time, so a pause stops it.
	public float time;

	void Update () {
		time += Time.deltaTime;
	}

	public void AddScore (int score) {
		Score += score;
		Killed++;
	}

	public void GameOver () {
		GameUI ui = (GameUI)FindObjectOfType(typeof(GameUI));
		ui.Mode = 1;
	}
}
