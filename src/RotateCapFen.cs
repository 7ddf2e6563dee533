/*
 * Spins the object about its local up axis at 1500 degrees per second, only while its renderer is
 * visible to a camera.
 */
using UnityEngine;

public class RotateCapFen : MonoBehaviour {


	private Transform myTransform;
	private Vector3 temp1;
	private float rotateSpeed=1500;


	// Use this for initialization
	void Start () {
		// Visibility callbacks still reach a disabled script, so OnBecameVisible turns Update back
		// on.
		enabled=false;
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);
	}

	
	void OnBecameVisible () {
			enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}



}
