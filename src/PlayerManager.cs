/*
 * Caches the Indicator and PlayerController in Awake. In Start, passes every non-null cockpit
 * camera from the Indicator to the scene's FlightView.
 */
using UnityEngine;

[RequireComponent(typeof(PlayerDead))]
[RequireComponent(typeof(Indicator))]
[RequireComponent(typeof(RadarSystem))]
[RequireComponent(typeof(PlayerController))]
public class PlayerManager : MonoBehaviour {
	[HideInInspector]
	public PlayerController PlayerControl; 
	[HideInInspector]
	public Indicator Indicate; 

	// Use this for initialization
	 
	void Awake ()
	{
		// These are filled in Awake, so other scripts can read them from their own Start.
		Indicate = GetComponent<Indicator>();
		PlayerControl = GetComponent<PlayerController>();
	}
	
	void Start () {
		FlightView flight = (FlightView)FindObjectOfType(typeof(FlightView));
		if(Indicate.CockpitCamera.Length > 0)
		{
			for (int i = 0; i < Indicate.CockpitCamera.Length; i++)
			{
				// Empty camera slots are skipped rather than passed on.
				if (Indicate.CockpitCamera[i] != null)
				flight.AddCamera (Indicate.CockpitCamera[i].gameObject);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
