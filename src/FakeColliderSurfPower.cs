/*
 * Surf-power pickup that, once its renderer comes on screen, checks every 0.07 seconds whether the
 * object named playerPosition is within 0.6 units of it on each of x, y and z; on a hit it calls
 * setOffSurfPower on the assigned PowerManagerScript. Start looks the player up by name and leaves
 * the component disabled until OnBecameVisible, which enables it and starts the self-rescheduling
 * check.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderSurfPower : MonoBehaviour {

	private float minDistanceofCollision;
	public Transform playerPosition ;
	private Vector3 differenceDelta;
	private Transform myTransformPosition;
	public PowerManagerScript powerManagerScriptAccessObject;

	void Start () {
		playerPosition = 	GameObject.Find ("playerPosition").transform;
		myTransformPosition =gameObject.transform;
		minDistanceofCollision =0.6f;
		differenceDelta = Vector3.zero;
		enabled = false;
	}
	
	void OnBecameVisible() 
	{
		
		enabled = true;
		StopAllCoroutines();
		StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithSurfPower());
	}
	
	
	void OnBecameInvisible()
	{
		
		enabled = false;
	}
	IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithSurfPower()
	{
		
		yield return new WaitForSeconds(0.07f);
		if(distanceCheck(myTransformPosition.position , playerPosition.position ))
		{
		
			powerManagerScriptAccessObject.setOffSurfPower();
			enabled = false;
		}
		
		// A new pass is queued only while the GameObject is active; the enabled flag set above is
		// not read here, so deactivating the object is what ends the polling.
		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithSurfPower());
		}
	}
	
	bool distanceCheck(Vector3 coinTransform , Vector3 PlayerTransform)
	{
		differenceDelta.x = Mathf.Abs( coinTransform.x- PlayerTransform.x);
		if(differenceDelta.x > minDistanceofCollision)
		{
			return false;
		}
		
		differenceDelta.y = Mathf.Abs( coinTransform.y- PlayerTransform.y);
		if(differenceDelta.y > minDistanceofCollision)
		{
			return false;
		}
		
		differenceDelta.z = Mathf.Abs( coinTransform.z- PlayerTransform.z);
		
		if(differenceDelta.z > minDistanceofCollision)
		{
			return false;
		}
		return true;
	}
}
