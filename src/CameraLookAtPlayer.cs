/*
 * Turns the camera toward the player on the start screen; the tap to start switches it off.
 */
using UnityEngine;

public class CameraLookAtPlayer : MonoBehaviour {
}
