/*
 * Detects the player reaching this object without physics: while it is visible, a coroutine polls
 * every 0.07 seconds and calls setOff2xMultiplierPower on the power manager once the player is
 * within 0.6 units on every axis.
 */
using UnityEngine;
using System.Collections;

public class FakeCollider2xMultiplierPower : MonoBehaviour {

	private float minDistanceofCollision;
	public Transform playerPosition;
	private Vector3 differenceDelta;
	private Transform myTransformPosition;		
	public PowerManagerScript powerManagerScriptAccessObject;
	
	void Start () 
	{	
		myTransformPosition = gameObject.transform;
		minDistanceofCollision = 0.6f;
		differenceDelta = Vector3.zero;
		enabled = false;
	}
			
	void OnBecameVisible(){		
		enabled = true;		
		// Drops any earlier chain so repeated visibility leaves one polling loop.
		StopAllCoroutines();
		StartCoroutine (WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower ());
	}
	
	void OnBecameInvisible(){		
		enabled = false;
	}
	
	IEnumerator WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower(){		
		yield return new WaitForSeconds (0.07f);		
		if (distanceCheck (myTransformPosition.position, playerPosition.position)) 
		{			
			powerManagerScriptAccessObject.setOff2xMultiplierPower ();
			enabled = false;				
		}
		// Reschedules itself while the object is active, even after a hit.
		if(gameObject.active)
			StartCoroutine (WaitForSomeTimeForCollisionDetectionCheckWith2xMultiplierPower ());
	}
	
	/// <summary>
	/// Per-axis box test, not a distance: offsets (0.5, 0.5, 0.5) pass, (0.7, 0, 0) fails at the
	/// first check.
	/// </summary>
	bool distanceCheck(Vector3 coinTransform , Vector3 PlayerTransform)
	{		
		differenceDelta.x = Mathf.Abs (coinTransform.x - PlayerTransform.x);		
		if (differenceDelta.x > minDistanceofCollision)
			return false;
		
		differenceDelta.y = Mathf.Abs (coinTransform.y - PlayerTransform.y);		
		if (differenceDelta.y > minDistanceofCollision)
			return false;
		
		differenceDelta.z = Mathf.Abs (coinTransform.z - PlayerTransform.z);		
		if (differenceDelta.z > minDistanceofCollision)
			return false;
		
		return true;		
	}	
}
