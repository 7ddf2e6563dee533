/*
 * Spins the object about its local z axis at rotateSpeed degrees per second, 60 by default, only
 * while its renderer is visible.
 */
using UnityEngine;

public class RotateStar : MonoBehaviour {

	private Transform myTransform;
	private Vector3 temp1;
	public float rotateSpeed = 60;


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
