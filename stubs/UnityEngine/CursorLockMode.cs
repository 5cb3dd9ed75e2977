// Stand-in for the engine's CursorLockMode.
namespace UnityEngine;

public enum CursorLockMode { None, Locked }
