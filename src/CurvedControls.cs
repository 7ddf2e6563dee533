/*
 * Controls the curve of the track's curved shader; the ring-track trigger holds a reference to it.
 */
using UnityEngine;

public class CurvedControls : MonoBehaviour {
}
