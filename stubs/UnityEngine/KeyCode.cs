// Stand-in for the engine's KeyCode.
namespace UnityEngine;

public enum KeyCode { Escape }
