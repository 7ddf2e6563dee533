using UnityEngine;

public class PlayerShadowBehaviour : MonoBehaviour 
{
	public Transform Player;
	
	private Transform myTransform;
	private Vector3 tempPosition;	
	
	// Use this for Initialization
	void Start () 
	{
		myTransform=transform;		
		tempPosition=myTransform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempPosition=myTransform.position;
		tempPosition.z=Player.position.z-0.01f;
		
		tempPosition.x=Player.position.x;;

		myTransform.position=tempPosition;
	}
}
