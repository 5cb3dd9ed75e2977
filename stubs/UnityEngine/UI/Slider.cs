// Stand-in for the engine's UI Slider: draws nothing.
namespace UnityEngine.UI;

public class Slider : MonoBehaviour {
	public float value;
}
