/*
 * Sways the object about local z toward random angles in -50..49 degrees, turning at a random 1 to
 * 9 degrees per second and choosing a new target on arrival.
 */
using UnityEngine;

public class HighScoreRocket : MonoBehaviour {
	float targetZ;
	Vector3 curEuler = Vector3.zero;
	float rotSpeed = 1.0f;
	
	void Start () {
		curEuler = transform.localEulerAngles;
		curEuler.z = 0;
		targetZ = Random.Range(-50,50);
		rotSpeed = Random.Range(1,10);
		
		// The speed's sign points toward the target: from 0 toward -20 the speed becomes negative,
		// and Update clamps to -20 once it passes it.
		if(targetZ < curEuler.z)
			rotSpeed = - rotSpeed;
	}
	
	void Update () {
		if(rotSpeed > 0)
		{	
			curEuler.z += rotSpeed * Time.deltaTime;
			if(curEuler.z > targetZ)
			{
				curEuler.z = targetZ;
				targetZ = Random.Range(-50,50);
				rotSpeed = Random.Range(1,10);
			
				if(targetZ < curEuler.z)
					rotSpeed = - rotSpeed;
			}
		}
		else
		{
			curEuler.z += rotSpeed * Time.deltaTime;
			if(curEuler.z < targetZ)
			{
				curEuler.z = targetZ;
				targetZ = Random.Range(-50,50);
				rotSpeed = Random.Range(1,10);
				
				if(targetZ < curEuler.z)
					rotSpeed = - rotSpeed;
			}
		}
		
		transform.localEulerAngles = curEuler;
	}
}
