/*
 * Holds only a cockpit camera array, empty until assigned.
 */
using UnityEngine;

public class Indicator : MonoBehaviour {

	public Camera[] CockpitCamera = new Camera[0];
}
