/*
 * When the player cube enters this trigger, the next map segment is generated and the shared
 * player speed and footstep pitch rise together.
 */
using UnityEngine;

public class CallingMapGenerationFunctionRandom : MonoBehaviour 
{
	public RandamMapGenerator mp1;
	
	public int myMapID;
	
	// Use this for initialization
	void Start () 
	{
			mp1=(RandamMapGenerator)GameObject.Find("MapGenerator").GetComponent("RandamMapGenerator");
	}
	
	void	OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="MymanCube")
		{
			mp1.generateNextMepAtEndOfAllMap(myMapID);
			
			// Speed only grows while at or below 10.8, so one last step from 10.8 can reach 11.1.
			if(PlayerMove_V_2.speed<=10.8f)
			{
				PlayerMove_V_2.speed+=0.3f;
				PlayerMove_V_2.speedCasted = (int)PlayerMove_V_2.speed;
				
				PlayeFootAudioSource.pitch+=0.01f;
			}
		}
	}
		

	public AudioSource PlayeFootAudioSource;
}
