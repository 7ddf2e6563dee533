/*
 * Spins the object about its local z axis at a fixed 6,000,000 degrees per second, scaled by frame
 * time, only while visible.
 */
using UnityEngine;

public class RotateStarInPause : MonoBehaviour {
	
	private Transform myTransform;
	private Vector3 temp1;
	private float rotateSpeed=6000000;
	
	
	// Use this for initialization
	void Start () {
		enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(Vector3.forward * rotateSpeed * Time.deltaTime);
	}
	void OnBecameVisible () {
		enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}
}
