/*
 * Spins the coin about y at 200 degrees per second while visible, starting from an angle shifted
 * by startYCount.
 */
using UnityEngine;

public class RotateCoin : MonoBehaviour {

	public int startYCount;

	private Transform myTransform;
	private Vector3 temp1;
	private float rotateSpeed=200;
	// Use this for initialization
	void Start () {

		enabled=false;

		 temp1 = transform.eulerAngles;

		// From y 10 with startYCount 2, this gives 10 + 2 × 22.5 = 55 degrees.
		temp1.y += ((360f/16)*(startYCount));
		transform.eulerAngles= temp1;
	}

	// Update is called once per frame
	void Update () {
		temp1 = transform.eulerAngles ;

		temp1.y += rotateSpeed * Time.deltaTime;

		transform.eulerAngles = temp1;
	}

	void OnBecameVisible () {
			enabled = true;
	}
	
	void OnBecameInvisible () {
		enabled = false;
	}
}
