/*
 * Switches on the super-shoes power when the player comes near this pickup. Start caches both
 * transforms, sets the tightest reach of the four pickups, 0.5 per axis, and disables the script.
 * OnBecameVisible enables it and starts a coroutine that checks every 0.07 s and calls
 * setOffSuperShosePower on a hit.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderSuperShosePower : MonoBehaviour {

	private float minDistanceofCollision;

	public Transform playerPosition;
	private Vector3 differenceDelta;

	private Transform myTransformPosition;
	
	
	
	public PowerManagerScript powerManagerScriptAccessObject;
	
void Start()
	{
		
        playerPosition = GameObject.Find("playerPosition").transform;
        myTransformPosition = gameObject.transform;
        // A player 0.55 away on any single axis misses this pickup but would hit the 0.6 pickups.
        minDistanceofCollision = 0.5f;
        differenceDelta = Vector3.zero;
        enabled = false;
    }
    void OnBecameVisible()
    {
        enabled = true;
        StopAllCoroutines();
        StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithSuperShose());
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }
    IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithSuperShose()
    {
        yield return new WaitForSeconds(0.07f);

        if (distanceCheck(myTransformPosition.position, playerPosition.position))
        {
            powerManagerScriptAccessObject.setOffSuperShosePower();
            enabled = false;
        }

        if (gameObject.active)
        {
            StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithSuperShose());
        }
    }

    /// <summary>
    /// differenceDelta keeps the gaps from the last call. Axes skipped by an early return keep
    /// their older values.
    /// </summary>
    bool distanceCheck(Vector3 coinTransform, Vector3 PlayerTransform)
    {
        differenceDelta.x = Mathf.Abs(coinTransform.x - PlayerTransform.x);

        if (differenceDelta.x > minDistanceofCollision)
        {

            return false;
        }

        differenceDelta.y = Mathf.Abs(coinTransform.y - PlayerTransform.y);

        if (differenceDelta.y > minDistanceofCollision)
        {
            return false;
        }

        differenceDelta.z = Mathf.Abs(coinTransform.z - PlayerTransform.z);

        if (differenceDelta.z > minDistanceofCollision)
        {
            return false;
        }
        return true;

    }


}
