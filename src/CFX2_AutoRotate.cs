/*
 * Spins this object every frame by speed degrees per second on each axis, so the default 40 turns
 * it once in 9 seconds.
 */
using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {

	public Vector3 speed = new Vector3(0, 40, 0);
	
	private void Update () {
	    transform.Rotate(speed * Time.deltaTime);
	}
}
