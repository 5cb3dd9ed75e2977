using UnityEngine;
using UnityEngine.UI;
public class getSensitivity : MonoBehaviour {

	public Text sensValue;

	// Use this for initialization
	void Start () {
		// The stored value is ten times the slider value: 5 puts the slider at 0.5.
		GetComponent<Slider>().value = PlayerPrefs.GetFloat("AccelerationSensitivity")/10;
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the value on the same scale as the stored one.
		sensValue.text = "Sensetivity "+GetComponent<Slider>().value*10;
	}
}
