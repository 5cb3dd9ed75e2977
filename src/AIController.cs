/*
 * A MonoBehaviour with no fields and no messages, so adding it changes nothing.
 */
using UnityEngine;

public class AIController : MonoBehaviour {
}
