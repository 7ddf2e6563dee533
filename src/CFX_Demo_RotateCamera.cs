/*
 * Orbits this object around rotationCenter about world up each frame while the shared static flag
 * is set.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour {

	public Transform rotationCenter;
	public float speed = 30.0f;

	public static bool rotating = true;
	
	void Update () {
		if (rotating) {
			// speed is in degrees per second, so 30 gives one full orbit every 12 seconds.
			transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
		}
	}
}
