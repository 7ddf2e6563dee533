/*
 * Checks every 0.2 seconds, while the pickup is on screen, whether the object named playerPosition
 * lies within 0.6 units of this pickup on each axis; on a hit it sets
 * PlayerMove_V_2.isMegnetPowerOn and calls setOffMegnetPowerCOPY on the assigned
 * PowerManagerScript. Start finds the player and leaves the component disabled. OnBecameVisible
 * enables it and starts the check, and each pass schedules the next while the GameObject stays
 * active.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderMegnetPowerCopy : MonoBehaviour {
	private float minDistanceofCollision;
	public Transform playerPosition ;
	private Vector3 differenceDelta;
	private Transform myTransformPosition;
	public GameObject gotMegneteffect;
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
		StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithMegnet());
	}
	
	
	void OnBecameInvisible()
	{
		
		enabled = false;
	}
	IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithMegnet()
	{
		
		yield return new WaitForSeconds(0.2f);
		if(distanceCheck(myTransformPosition.position , playerPosition.position ))
		{
		
			PlayerMove_V_2.isMegnetPowerOn = true;
			powerManagerScriptAccessObject.setOffMegnetPowerCOPY();
			enabled = false;
		}
		
		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithMegnet());
		}
	}
	
	/// <summary>
	/// Box test that exits on the first axis whose gap is larger than 0.6, and a gap of exactly 0.6
	/// still counts as a hit. Example: gaps 0.5, 0.2 and 0.7 pass x and y, then fail on z.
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
