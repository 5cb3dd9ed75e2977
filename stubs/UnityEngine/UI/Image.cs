// Stand-in for the engine's UI Image: draws nothing.
namespace UnityEngine.UI;

public class Image : MonoBehaviour {
	public Sprite sprite;
}
