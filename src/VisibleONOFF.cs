/*
 * Turns this component on when its renderer becomes visible and off when it becomes invisible,
 * logging each change.
 */
using UnityEngine;

public class VisibleONOFF : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnBecameVisible () {
		enabled = true;
		Debug.Log("I am ON");
	}

	void OnBecameInvisible () {
		Debug.Log("I am OFF");
		enabled = false;
	}
}
