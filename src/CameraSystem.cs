using UnityEngine;

public class CameraSystem : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame, this is to update the camera position with that of the player
	public Transform myPlayer;
	public Transform myTrasfrom;
	private Vector3 tempPosition = Vector3.zero;
	void Update () {
	
		tempPosition = this.transform.position;
		tempPosition.z = myPlayer.position.z + 1.4f;
		this.transform.position = tempPosition;
	}
}
