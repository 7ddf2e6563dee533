/*
 * The coin. Like the FakeCollider pickups it starts disabled, and once visible it checks every
 * 0.07 s whether the object named playerPosition is within 0.6 of it on each axis; while the magnet
 * is on, any lane and height counts once the player is within reach along z. A hit counts the coin
 * in coinCounter, shows the count on the run's coin text, blows a star from the pool and hides the
 * coin.
 */
using UnityEngine;
using System.Collections;

public class CoinBehaviour_FakeCollider : MonoBehaviour {

	public static int coinCounter;

	private float minDistanceofCollision;
	public Transform playerPosition ;
	private Vector3 differenceDelta;
	private Transform myTransformPosition;
	public TextMesh coinCounterText;
	public StarEffectPool starEffectPoolScript;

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
		StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCoin());
	}

	void OnBecameInvisible()
	{
		enabled = false;
	}

	IEnumerator WaitForSomeTimeForCollisionDetectionCheckWithCoin()
	{
		yield return new WaitForSeconds(0.07f);
		if(distanceCheck(myTransformPosition.position , playerPosition.position ))
		{
			coinCounter++;
			coinCounterText.text = "" + coinCounter;
			starEffectPoolScript.blow_Star_Particle();
			gameObject.SetActive(false);
		}

		if(gameObject.active)
		{
			StartCoroutine(WaitForSomeTimeForCollisionDetectionCheckWithCoin());
		}
	}

	bool distanceCheck(Vector3 coinTransform , Vector3 PlayerTransform)
	{
		differenceDelta.z = Mathf.Abs( coinTransform.z- PlayerTransform.z);
		if(differenceDelta.z > minDistanceofCollision)
		{
			return false;
		}

		// The magnet pulls coins from every lane and height.
		if(PlayerMove_V_2.isMegnetPowerOn)
		{
			return true;
		}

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
		return true;
	}
}
