/*
 * Moves the object along world +z at 3 units per second, only while its renderer is visible; off
 * screen it stays where it was.
 */
using UnityEngine;

public class TrainMoveOnBecameVisible : MonoBehaviour {

	private Transform myTransform;
	private Vector3 tempPosition;
	// Use this for initialization
	void Start () {
		myTransform=this.gameObject.transform;
		enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		 tempPosition = myTransform.position ;

		tempPosition.z += 3*Time.deltaTime;

		myTransform.position = tempPosition;
	}


	void OnBecameVisible () {
			enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}


}
