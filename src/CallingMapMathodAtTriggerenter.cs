using UnityEngine;
using System.Collections;

public class CallingMapMathodAtTriggerenter : MonoBehaviour {

	public int ListCount;
	private Vector3 tempPosition;
	private string gameObjectName;
	public MapGenerator mp1;
	public CurvedControls curveController;	
	public System.Collections.Generic.List<Transform> myListOfTrains = new System.Collections.Generic.List<Transform>();
	public System.Collections.Generic.List<Vector3> StartPositionOfTrains = new System.Collections.Generic.List<Vector3>();

	// Use this for initialization
	void Start () 
	{
		ListCount = 0;
		tempPosition = Vector3.zero;
		mp1 = GameObject.Find ("MapGenerator").GetComponent ("MapGenerator") as MapGenerator;

		// remember the start position of every train
		if (gameObject.name == "Cube_TrainEnd")
		{
				ListCount = 0;
				while (ListCount < myListOfTrains.Count)
						{
					
						StartPositionOfTrains[ListCount] = myListOfTrains[ListCount].position;
						ListCount++;
						}		
		}
	
	}

	// this is to generate the position of our next map 
	// map generate  will handle the destroy map 
	void OnTriggerEnter(Collider col)
	{
		// generate a new map 
		if (col.gameObject.name == "MymanCube") 
		{
			// generate a new next map
			mp1.generateNextMepAtEndOfAllMap ();
			
			if (PlayerMove_V_2.speed <= 10.0f)
				PlayerMove_V_2.speed += 0.3f;
			// trying to travel the train at the end of the map
			if (gameObject.name == "Cube_TrainEnd")
			{
				ListCount = 0;

				StartCoroutine (WaitForSecondtoreArrangeTrainsAtNextTime ());
			}// end of if condition
		
			}
	}// end of the ontrigger enter  function 

	IEnumerator WaitForSecondtoreArrangeTrainsAtNextTime ()
	{
		yield return new WaitForSeconds(0.5f);			
		if (ListCount < myListOfTrains.Count) {
			
			tempPosition = StartPositionOfTrains [ListCount];						
			tempPosition.z = tempPosition.z + -1400.0f;
			StartPositionOfTrains[ListCount] = tempPosition;
			myListOfTrains [ListCount].position =  StartPositionOfTrains [ListCount];
			ListCount++;
			StartCoroutine (WaitForSecondtoreArrangeTrainsAtNextTime ());
		}
		
	}
}// end of the class 
