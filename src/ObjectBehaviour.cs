/*
 * Handles a special-power pickup near the player. Becoming visible restarts two self-repeating
 * coroutines: every 10 seconds, if the player's z is below the object's, the object moves to the
 * player's z minus DistanceFector; every 0.1 seconds a contact test calls
 * NextSpecialPowerActivation and deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class ObjectBehaviour : MonoBehaviour 
{
	public Transform PlayerPosition;
	
	private Transform MyTransform;
	private Vector3 tempPosition;	
	/// <summary>
	/// Stays 0 if the DistanceFector preference cannot be read, which places the object at the
	/// player's own z.
	/// </summary>
	private int fatchedDistanceFector;
	private int intPrefsVal;
	
	private Vector3 differenceDelta;
	private float minDistanceofCollision;
	
	public SpecialObjectManager _specialObjectsManagerScriptObject;

	// Use this for Initialization
	void Start () 
	{	
		MeshRenderer meshRenderer=gameObject.GetComponent<MeshRenderer>();

		if(meshRenderer==null)
		{
			MeshRenderer[] childRenderers=gameObject.GetComponentsInChildren<MeshRenderer>();
			if(childRenderers.Length>0)
			{
				csMeshVisibleController csm=childRenderers[0].gameObject.AddComponent<csMeshVisibleController>();
				csm.parent=gameObject;
			}
		}
		
		if(Prefs.GetInt("DistanceFector",out intPrefsVal))
		{
			fatchedDistanceFector=intPrefsVal;
		}

		MyTransform=gameObject.transform;
		minDistanceofCollision=0.5f;
		differenceDelta=Vector3.zero;
		enabled=false;
	}

	void OnBecameVisible() 
	{
		enabled = true;
		// Stopping first keeps repeated visibility events from stacking duplicate loops.
		StopAllCoroutines();
		StartCoroutine(WaitForSomeTimeForUpdateMyNextPosition());		
		StartCoroutine(WaitForSomeTimeForCollisionPosition());		
	}
	void OnBecameInvisible() 
	{
		// Disabling the script does not stop its coroutines, so both loops keep running off
		// screen.
		enabled = false;
	}
	
	IEnumerator WaitForSomeTimeForUpdateMyNextPosition()
	{
		yield return new WaitForSeconds(10);
		
		if(gameObject.active)
		{
			if(distanceCheck(MyTransform.position,PlayerPosition.position))
			{
				tempPosition=MyTransform.position;
				tempPosition.z=PlayerPosition.position.z-fatchedDistanceFector;
				MyTransform.position=tempPosition;
			}
			// Each pass starts a new coroutine rather than looping, so the chain ends once the
			// object is inactive.
			StartCoroutine(WaitForSomeTimeForUpdateMyNextPosition());
		}
	}

	bool distanceCheck(Vector3 PropTransform,Vector3 PlayerTransform)
	{
		if(PlayerTransform.z<PropTransform.z)
		{
			return true;
		}else
		{
			return false;
		}
	}
	
	
	
	IEnumerator WaitForSomeTimeForCollisionPosition()
	{
		yield return new WaitForSeconds(0.1f);
		
		if(distanceCheckOfCollision(MyTransform.position,PlayerPosition.position))
		{
			_specialObjectsManagerScriptObject.NextSpecialPowerActivation();
			
			gameObject.SetActive(false);
		}
		
		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionPosition());
		}
	}
	
	
	/// <summary>
	/// Inclusive box test on each axis: offsets (0.4, 0.3, 0.5) count as contact, but (0.6, 0, 0)
	/// does not.
	/// </summary>
	bool distanceCheckOfCollision(Vector3 PropTransform,Vector3 PlayerTransform)
	{
	
		differenceDelta.x=Mathf.Abs(PropTransform.x-PlayerTransform.x);
		if(differenceDelta.x>minDistanceofCollision)
			return false;


		differenceDelta.y=Mathf.Abs(PropTransform.y-PlayerTransform.y);
		if(differenceDelta.y>minDistanceofCollision)
			return false;

		
		 
		differenceDelta.z=Mathf.Abs(PropTransform.z-PlayerTransform.z);
		if(differenceDelta.z>minDistanceofCollision)
			return false;
		
		return true;
	}
}
