// Stand-in for the iTween plugin: ShakePosition shakes an object's position within an amount for a
// time in game seconds, then puts it back.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 origin;
	Vector3 amount;
	float timeLeft;

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		iTween shake = target.AddComponent<iTween>();
		shake.origin = target.transform.localPosition;
		shake.amount = amount;
		shake.timeLeft = time;
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0)
		{
			transform.localPosition = origin;
			Destroy(this);
			return;
		}
		transform.localPosition = origin + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
	}
}
