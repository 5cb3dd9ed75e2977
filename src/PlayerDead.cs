/*
 * When the player dies, ends the game through the scene's GameManager, then runs the base death
 * handling.
 */
using UnityEngine;

public class PlayerDead : FlightOnDead {


	// Use this for initialization
	void Start () {
	
	}
	
	public override void OnDead (GameObject killer)
	{
		GameManager game = (GameManager)FindObjectOfType(typeof(GameManager));
		game.GameOver();
		base.OnDead (killer);
	}
}
