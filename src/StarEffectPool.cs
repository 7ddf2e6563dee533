using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pools coin pickup effects and cycles through five pickup sounds. Start overwrites every list
/// slot after the first with a copy of the first effect under the same parent and hides them all.
/// Each blow_Star_Particle call shows the next pooled effect in turn. It also plays the next clip
/// at the camera, so calls 1 to 5 play clips 1 to 5 and call 6 plays clip 1 again.
/// </summary>
public class StarEffectPool : MonoBehaviour {

	public Transform blowPosition;
	public Transform CameraPositon;

	public AudioClip PickUpCoin_1;
	public AudioClip PickUpCoin_2;
	public AudioClip PickUpCoin_3;
	public AudioClip PickUpCoin_4;
	public AudioClip PickUpCoin_5;

	public List<GameObject> myEffectList= new List<GameObject>();

	int effectCounter;
	int coinClipCounter;

	// Use this for initialization
	bool isFirstRun = true;//firstRun cheack
	void Start () {	
		if (isFirstRun) {
			isFirstRun = false;
	
		for(int j=1;j<myEffectList.Count;j++){
			
			myEffectList[j] = Instantiate(myEffectList[0], myEffectList[0].transform.position, myEffectList[0].transform.rotation) as GameObject;
			myEffectList[j].transform.parent=myEffectList[0].transform.parent;
			}
		}
		for(int n=0;n<myEffectList.Count;n++){
			myEffectList[n].SetActive(false);
		}
		effectCounter=0;
		coinClipCounter=0;
	}

	public void blow_Star_Particle(){
		// Nothing here hides the effect, so if it is still active when its slot comes round again,
		// SetActive(true) has no further effect.
		myEffectList[effectCounter].SetActive(true);
		

		if(effectCounter == (myEffectList.Count-1)){
			effectCounter=0;
		}else{
			effectCounter++;
		}

		coinClipCounter++;

		switch (coinClipCounter){
		case 1:
			AudioSource.PlayClipAtPoint(PickUpCoin_1,CameraPositon.transform.position,0.5f);
			break;
		case 2:
			AudioSource.PlayClipAtPoint(PickUpCoin_2,CameraPositon.transform.position,0.5f);
			break;
		case 3:
			AudioSource.PlayClipAtPoint(PickUpCoin_3,CameraPositon.transform.position,0.5f);
			break;
		case 4:
			AudioSource.PlayClipAtPoint(PickUpCoin_4,CameraPositon.transform.position,0.5f);
			break;
		case 5:
			AudioSource.PlayClipAtPoint(PickUpCoin_5,CameraPositon.transform.position,0.5f);
			coinClipCounter=0;
			break;
		}
	}

}
