// Stand-in for the engine's UI Text: draws nothing.
namespace UnityEngine.UI;

public class Text : MonoBehaviour {
	public string text = "";
}
