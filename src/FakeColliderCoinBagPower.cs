/*
 * Starts the coin-bag power when the player comes near this pickup. Start finds the player marker,
 * sets a 0.6 reach and disables the script until OnBecameVisible. That callback enables the script
 * and starts a coroutine that waits 0.07 s, runs distanceCheck and calls CoinBagPoweCounter on the
 * power manager on a hit, once while the player stays in reach. The coroutine then restarts itself
 * for as long as the GameObject is active.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderCoinBagPower : MonoBehaviour {

	private float minDistanceofCollision;

	public Transform playerPosition;
	private Vector3 differenceDelta;

	private Transform myTransformPosition;
	
	
	
	public PowerManagerScript powerManagerScriptAccessObject;
	
void Start()
	{

        // Any playerPosition set in the Inspector is always replaced here. Find returns null, and
        // this line throws, if no active object is named playerPosition.
        playerPosition = GameObject.Find("playerPosition").transform;
        myTransformPosition = gameObject.transform;
        minDistanceofCollision = 0.6f;
        differenceDelta = Vector3.zero;
        enabled = false;
    }
    void OnBecameVisible()
    {
        enabled = true;
        StopAllCoroutines();
        StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCoinBagPower());
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }
    IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithCoinBagPower()
    {
        yield return new WaitForSeconds(0.07f);
        // The bag moves on to another spot, which may be the same one: it counts again only once
        // the player has been out of its reach.
        if (distanceCheck(myTransformPosition.position, playerPosition.position))
        {
            if (enabled)
                powerManagerScriptAccessObject.CoinBagPoweCounter();
            enabled = false;
        }
        else
        {
            enabled = true;
        }

        if (gameObject.active)
        {
            StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCoinBagPower());
        }
    }

    /// <summary>
    /// Passes only when every axis gap is at most 0.6, so gaps of exactly 0.6, 0.6, 0.6 still count
    /// as a hit.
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
