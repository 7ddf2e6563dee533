/*
 * Spins the coin about y at 200 degrees per second while visible, starting from an angle shifted
 * by startYCount.
 */
using UnityEngine;

public class RotateCoin : MonoBehaviour {

	public int startYCount;

	private Transform myTransform;
	private Vector3 tempEulerAngles;
	private float rotateSpeed=200;
	// Use this for initialization
	void Start () {

		enabled=false;

		 tempEulerAngles = transform.eulerAngles;

		// From y 10 with startYCount 2, this gives 10 + 2 × 22.5 = 55 degrees.
		tempEulerAngles.y += ((360f/16)*(startYCount));
		transform.eulerAngles= tempEulerAngles;
	}

	// Update is called once per frame
	void Update () {
		tempEulerAngles = transform.eulerAngles ;

		tempEulerAngles.y += rotateSpeed * Time.deltaTime;

		transform.eulerAngles = tempEulerAngles;
	}

	void OnBecameVisible () {
			enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}
}
