// Stand-in for the engine's TextAnchor.
namespace UnityEngine;

public enum TextAnchor { UpperLeft, UpperRight }
