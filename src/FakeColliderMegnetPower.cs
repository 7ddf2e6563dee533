/*
 * Gives the player the magnet power when it comes near this pickup. It uses the same
 * visible-then-poll scheme as the other pickups, but checks every 0.2 s with a wider reach of 0.65
 * per axis. On a hit it first sets the static PlayerMove_V_2.isMegnetPowerOn flag and then calls
 * setOffMegnetPower on the power manager.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderMegnetPower : MonoBehaviour {

	private float minDistanceofCollision;

	public Transform playerPosition;
	private Vector3 differenceDelta;

	private Transform myTransformPosition;
	
	
	public GameObject gotMegneteffect;
	
	public PowerManagerScript powerManagerScriptAccessObject;
	
void Start()
	{
		
        playerPosition = GameObject.Find("playerPosition").transform;
        myTransformPosition = gameObject.transform;
        minDistanceofCollision = 0.65f;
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
        // With this 0.2 s wait, the player can move further between checks than with the pickups
        // that wait 0.07 s.
        yield return new WaitForSeconds(0.2f);
        if (distanceCheck(myTransformPosition.position, playerPosition.position))
        {
            PlayerMove_V_2.isMegnetPowerOn = true;
            
            powerManagerScriptAccessObject.setOffMegnetPower();
            enabled = false;
        }

        if (gameObject.active)
        {
            StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithMegnet());
        }
    }

    /// <summary>
    /// With 0.65, gaps of (0.65, 0.1, 0.3) still count as a hit, because each comparison is a
    /// strict greater-than.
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
