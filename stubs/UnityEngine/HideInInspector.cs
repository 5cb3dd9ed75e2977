// Stand-in for the engine's HideInInspector: editor-only.
namespace UnityEngine;

public class HideInInspector : System.Attribute {
}
