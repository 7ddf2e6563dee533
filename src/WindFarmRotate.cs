/*
 * Turns the object about its local z axis at 50 degrees per second, only while visible.
 */
using UnityEngine;

public class WindFarmRotate : MonoBehaviour {
	private Transform myTransform;
	private Vector3 tempEulerAngles;

	// Use this for initialization
	void Start () {
		myTransform=this.gameObject.transform;
		// The angle is kept here rather than reread each frame, so other changes to the local
		// rotation are overwritten.
		tempEulerAngles = myTransform.localEulerAngles;
		enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		tempEulerAngles.z += 50 * Time.deltaTime;
		myTransform.localEulerAngles = tempEulerAngles;

	}
	
	
	void OnBecameVisible () {
			enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}

}
