/*
 * Shakes the object in me every four seconds while it is visible.
 */
using UnityEngine;
using System.Collections;

public class TapObjectShakeOnVisible : MonoBehaviour {
	public GameObject me;
	// Use this for initialization
	void Start () {
		enabled=false;	
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnBecameVisible () {
		enabled = true;
		StopAllCoroutines();
		StartCoroutine(WaitForSomeTimeForShake()); 
	}
	
	void OnBecameInvisible () {
		enabled = false;
	} 
	
	IEnumerator WaitForSomeTimeForShake()
	{

		yield return new WaitForSeconds (4);
		iTween.ShakePosition(me,new Vector3(0.05f,0.05f,0),0.5f);

		// Coroutines keep running on a disabled script, so after becoming invisible one pending
		// shake still happens, then the chain stops.
		if(enabled){
			StartCoroutine(WaitForSomeTimeForShake());
		}
		
	}
}
