// Stand-in for the engine's GUIStyle.
namespace UnityEngine;

public class GUIStyle {
	public int fontSize;
	public TextAnchor alignment;
}
