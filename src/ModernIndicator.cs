/*
 * A MonoBehaviour with no fields or messages.
 */
using UnityEngine;

public class ModernIndicator : MonoBehaviour {
}
