/*
 * Switches on the cap-copter power once the player comes near this pickup. Start finds the player
 * marker, sets a 0.6 reach and disables the script. OnBecameVisible enables it and starts a
 * coroutine that runs distanceCheck every 0.07 s and calls the power manager on a hit. When this
 * object has no MeshRenderer of its own, Start attaches csMeshVisibleController to the first child
 * that has one and sets its parent to this object.
 */
using UnityEngine;
using System.Collections;

public class FakeColliderCapCopterPower : MonoBehaviour {

	private float minDistanceofCollision;

	public Transform playerPosition;
	private Vector3 differenceDelta;

	private Transform myTransformPosition;
	
	
	
	public PowerManagerScript powerManagerScriptAccessObject;
	
void Start()
	{
		
		MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer> ();
		if (meshRenderer == null) {
			
			MeshRenderer[] childRenderers = gameObject.GetComponentsInChildren<MeshRenderer> ();
			if (childRenderers.Length > 0) {
				
				csMeshVisibleController csMeshVisibleControll = childRenderers [0].gameObject.AddComponent<csMeshVisibleController> ();
				csMeshVisibleControll.parent = gameObject;
			}
		}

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
        StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCapCopterPower());
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }
    IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithCapCopterPower()
    {
		yield return new WaitForSeconds(0.07f);
        if (distanceCheck(myTransformPosition.position, playerPosition.position))
        {
            powerManagerScriptAccessObject.setOffCapCopterPower();
            enabled = false;
        }

        if (gameObject.active)
        {
            StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCapCopterPower());
        }
    }

    /// <summary>
    /// The check tests each axis on its own rather than true distance: every axis gap must be at
    /// most minDistanceofCollision. With 0.6, a player offset by (0.5, 0.2, 0.7) fails only on z.
    /// Axes after the first failing one are never computed.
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
