/*
 * Watches for the player to come within 0.6 units of this pickup on every axis, checking every
 * 0.07 seconds once the pickup has become visible, and then calls setOffSurfPowerCOPY on the
 * assigned PowerManagerScript. Start finds the object named playerPosition and disables the
 * component, OnBecameVisible turns it on and begins the check, and each pass starts the next one
 * while the GameObject is active.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderSurfPowerCopy : MonoBehaviour {

	private float minDistanceofCollision;
	public Transform playerPosition ;
	private Vector3 differenceDelta;
	private Transform myTransformPosition;
	public PowerManagerScript powerManagerScriptAccessObject;
	// Use this for initialization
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
		
			// Only the PowerManagerScript call differs from FakeColliderSurfPower, and unlike the
			// magnet pickup no static flag on PlayerMove_V_2 is set.
			powerManagerScriptAccessObject.setOffSurfPowerCOPY();
			enabled = false;
		}
		
		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithSurfPower());
		}
	}
	
	/// <summary>
	/// The test is inclusive, so a gap of exactly 0.6 on every axis is a hit. A gap of 0.61 on any
	/// single axis returns false at that axis without checking the rest.
	/// </summary>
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
