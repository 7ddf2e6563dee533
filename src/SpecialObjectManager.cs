/*
 * Runs a cycle of five sets of power items. Start restores the set number and progress count from
 * Prefs, places the current world item of that set at a z distance from the player, and shades
 * that set's four pause-screen icons. NextSpecialPowerActivation advances within the set.
 * KeyObjectCollected finishes the set, moves to the next one and raises the bonus and distance
 * values stored in Prefs. The counter, set number and bonus are public statics, so other code can
 * read them between these calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpecialObjectManager : MonoBehaviour {

	public AudioClip PowerPickUpAudio;
	public GameObject SpecialObjectCollectedEffect;
	public Transform PlayerPosition;

	public List<GameObject> SpecialObjectList_1= new List<GameObject>();
	public List<GameObject> SpecialObjectList_2= new List<GameObject>();
	public List<GameObject> SpecialObjectList_3= new List<GameObject>();
	public List<GameObject> SpecialObjectList_4= new List<GameObject>();
	public List<GameObject> SpecialObjectList_5= new List<GameObject>();
	
	public List<GameObject> SpecialObjectList_AtPauseScreen_1= new List<GameObject>();
	public List<GameObject> SpecialObjectList_AtPauseScreen_2= new List<GameObject>();
	public List<GameObject> SpecialObjectList_AtPauseScreen_3= new List<GameObject>();
	public List<GameObject> SpecialObjectList_AtPauseScreen_4= new List<GameObject>();
	public List<GameObject> SpecialObjectList_AtPauseScreen_5= new List<GameObject>();

	/// <summary>
	/// Both colours copy the first set-1 pause icon's material colour, keeping its alpha. Grey
	/// marks icons below the counter and black marks the rest.
	/// </summary>
	Color TempColorBlack;
	Color TempColorOrignal;
	Vector3 tempPosition;

	int intPrefsVal;
	/// <summary>
	/// Z offset from the player for placed world items. It is read from Prefs only in Start, so
	/// raises made in KeyObjectCollected apply only after Start runs again.
	/// </summary>
	int fatchedDistanceFector;
	
	/// <summary>
	/// Holds the BonusCoinBunch value read before KeyObjectCollected raises it, so it is the reward
	/// for the set just finished.
	/// </summary>
	public static int BonusCoinsAfterObjecCollection;
	public TextMesh RewardTextOfObjectCollection;
	
	/// <summary>
	/// The counter and set number are static, so when their pref is absent they keep the value from
	/// an earlier scene load, or zero on first use.
	/// </summary>
	public static int SpecialObjectsCounter;
	public static int SelectedListNumber;
	public static bool isKeyCollected;

	void Start (){
		// Each pref is applied only when present; otherwise the field keeps its prior value.
		if(Prefs.GetInt("DistanceFector", out intPrefsVal)){
			fatchedDistanceFector=intPrefsVal;
		}

		if(Prefs.GetInt("BonusCoinBunch", out intPrefsVal)){
			// Shows the current BonusCoinBunch value, which is what KeyObjectCollected next copies
			// into BonusCoinsAfterObjecCollection.
			RewardTextOfObjectCollection.text=""+intPrefsVal;
		}


		BonusCoinsAfterObjecCollection=0;

		// Needs at least one set-1 pause icon even when another set is selected, since both
		// colours are derived from its material.
		TempColorOrignal = SpecialObjectList_AtPauseScreen_1[0].renderer.material.color;
		TempColorOrignal.r= 127/255f;
		TempColorOrignal.g= 127/255f;
		TempColorOrignal.b= 127/255f;

		TempColorBlack = SpecialObjectList_AtPauseScreen_1[0].renderer.material.color;
		TempColorBlack.r= 0;
		TempColorBlack.g= 0;
		TempColorBlack.b= 0;


		if(Prefs.GetInt("SpecialPowerListNumber", out intPrefsVal)){
			SelectedListNumber=intPrefsVal;
		}


		if(Prefs.GetInt("SpecialPowerObjCounter", out intPrefsVal)){
			SpecialObjectsCounter=intPrefsVal;
		}


		// A set number outside 1 to 5 matches no case, so no world item is placed and no pause
		// icon changes.
		switch (SelectedListNumber){

		case 1:
			// The world list needs an entry at index SpecialObjectsCounter. Only z is moved; x and
			// y stay as placed in the scene.
			tempPosition = SpecialObjectList_1[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_1[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_1[SpecialObjectsCounter].SetActive(true);

			// All four icons of the chosen set are shown, while only indices 0 to 2 of the other
			// sets are hidden. Example: with counter 2, icons 0 and 1 turn grey and icons 2 and 3
			// turn black.
			for(int beta=0 ; beta<4 ; beta++){
				SpecialObjectList_AtPauseScreen_1[beta].SetActive(true);
				if(beta<3){
					SpecialObjectList_AtPauseScreen_2[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_3[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_4[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_5[beta].SetActive(false);
				}	
				if(beta<SpecialObjectsCounter){
					SpecialObjectList_AtPauseScreen_1[beta].renderer.material.color = TempColorOrignal;
					
				}else{
					
					SpecialObjectList_AtPauseScreen_1[beta].renderer.material.color = TempColorBlack;
				}
		}

			break;

		// Cases 2 to 5 repeat the steps of case 1 on their own lists.
		case 2:
			tempPosition = SpecialObjectList_2[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_2[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_2[SpecialObjectsCounter].SetActive(true);

			for(int beta=0 ; beta<4 ; beta++){
				SpecialObjectList_AtPauseScreen_2[beta].SetActive(true);
				if(beta<3){
					SpecialObjectList_AtPauseScreen_1[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_3[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_4[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_5[beta].SetActive(false);
				}
			if(beta<SpecialObjectsCounter){
					SpecialObjectList_AtPauseScreen_2[beta].renderer.material.color = TempColorOrignal;
					
				}else{
					
					SpecialObjectList_AtPauseScreen_2[beta].renderer.material.color = TempColorBlack;
				}
			}

			break;
		case 3:
			tempPosition = SpecialObjectList_3[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_3[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_3[SpecialObjectsCounter].SetActive(true);

			for(int beta=0 ; beta<4 ; beta++){
				SpecialObjectList_AtPauseScreen_3[beta].SetActive(true);
				if(beta<3){
					SpecialObjectList_AtPauseScreen_1[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_2[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_4[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_5[beta].SetActive(false);
				}
			if(beta<SpecialObjectsCounter){
					SpecialObjectList_AtPauseScreen_3[beta].renderer.material.color = TempColorOrignal;
					
				}else{
					
					SpecialObjectList_AtPauseScreen_3[beta].renderer.material.color = TempColorBlack;
				}
			}


			break;
		case 4:

			tempPosition = SpecialObjectList_4[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_4[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_4[SpecialObjectsCounter].SetActive(true);

			for(int beta=0 ; beta<4 ; beta++){
				SpecialObjectList_AtPauseScreen_4[beta].SetActive(true);
				if(beta<3){
					SpecialObjectList_AtPauseScreen_1[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_2[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_3[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_5[beta].SetActive(false);
				}

			if(beta<SpecialObjectsCounter){
					SpecialObjectList_AtPauseScreen_4[beta].renderer.material.color = TempColorOrignal;
					
				}else{
					
					SpecialObjectList_AtPauseScreen_4[beta].renderer.material.color = TempColorBlack;
				}
			}

			break;

		case 5:

			tempPosition = SpecialObjectList_5[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_5[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_5[SpecialObjectsCounter].SetActive(true);

		for(int beta=0 ; beta<4 ; beta++){
				SpecialObjectList_AtPauseScreen_5[beta].SetActive(true);
				if(beta<3){
					SpecialObjectList_AtPauseScreen_1[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_2[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_3[beta].SetActive(false);
					SpecialObjectList_AtPauseScreen_4[beta].SetActive(false);
					
				}
			if(beta<SpecialObjectsCounter){
					SpecialObjectList_AtPauseScreen_5[beta].renderer.material.color = TempColorOrignal;
					
				}else{
					
					SpecialObjectList_AtPauseScreen_5[beta].renderer.material.color = TempColorBlack;
				}
			}

			break;
		}

	}

	/// <summary>
	/// Counts one more item, places the next world item of the current set and turns grey the pause
	/// icon for the item just counted. Example: counter 1 becomes 2, world item 2 is placed and
	/// shown, and pause icon 1 turns grey.
	/// </summary>
	public void NextSpecialPowerActivation (){


		SpecialObjectsCounter++;

		SpecialObjectCollectedEffect.SetActive(true);
		// Invoke by name hides the effect after 0.8 seconds; renaming
		// SetofSpecialObjectCollectedEffect breaks this without a compile error.
		Invoke("SetofSpecialObjectCollectedEffect",0.8f);

		AudioSource.PlayClipAtPoint(PowerPickUpAudio, PlayerPosition.position,0.8f);

		switch (SelectedListNumber){
			
		case 1:

			// The list must hold an entry at the new counter value, so a set with n world items
			// supports n-1 calls before KeyObjectCollected resets the counter.
			tempPosition = SpecialObjectList_1[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_1[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_1[SpecialObjectsCounter].SetActive(true);


			SpecialObjectList_AtPauseScreen_1[SpecialObjectsCounter-1].renderer.material.color=TempColorOrignal;

			break;
			
		case 2:

			tempPosition = SpecialObjectList_2[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_2[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_2[SpecialObjectsCounter].SetActive(true);

			SpecialObjectList_AtPauseScreen_2[SpecialObjectsCounter-1].renderer.material.color=TempColorOrignal;

			break;
		case 3:

			tempPosition = SpecialObjectList_3[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_3[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_3[SpecialObjectsCounter].SetActive(true);


			SpecialObjectList_AtPauseScreen_3[SpecialObjectsCounter-1].renderer.material.color=TempColorOrignal;


			break;
		case 4:

			tempPosition = SpecialObjectList_4[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_4[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_4[SpecialObjectsCounter].SetActive(true);


			
			SpecialObjectList_AtPauseScreen_4[SpecialObjectsCounter-1].renderer.material.color=TempColorOrignal;


			break;
			
		case 5:

			tempPosition = SpecialObjectList_5[SpecialObjectsCounter].transform.position;
			tempPosition.z = PlayerPosition.position.z - fatchedDistanceFector;
			SpecialObjectList_5[SpecialObjectsCounter].transform.position = tempPosition;

			SpecialObjectList_5[SpecialObjectsCounter].SetActive(true);


			SpecialObjectList_AtPauseScreen_5[SpecialObjectsCounter-1].renderer.material.color=TempColorOrignal;

			break;
		}



	}

	void SetofSpecialObjectCollectedEffect(){
		SpecialObjectCollectedEffect.SetActive(false);
	}

	/// <summary>
	/// Finishes the current set: lights its fourth pause icon, advances the set number with 5
	/// wrapping to 1, resets the counter to 0 and raises both Prefs values. No world item of the
	/// new set is placed here.
	/// </summary>
	public void KeyObjectCollected(){

		SpecialObjectCollectedEffect.SetActive(true);
		Invoke("SetofSpecialObjectCollectedEffect",0.8f);

		AudioSource.PlayClipAtPoint(PowerPickUpAudio, PlayerPosition.position,0.8f);

		switch (SelectedListNumber){
		case 1:
			SpecialObjectList_AtPauseScreen_1[3].renderer.material.color = TempColorOrignal;
			break;
		case 2:
			SpecialObjectList_AtPauseScreen_2[3].renderer.material.color = TempColorOrignal;
			break;
		case 3:
			SpecialObjectList_AtPauseScreen_3[3].renderer.material.color = TempColorOrignal;
			break;
		case 4:
			SpecialObjectList_AtPauseScreen_4[3].renderer.material.color = TempColorOrignal;
			break;
		case 5:
			SpecialObjectList_AtPauseScreen_5[3].renderer.material.color = TempColorOrignal;
			break;
		}

		if(SelectedListNumber==5){
			SelectedListNumber=1;
		}else{
		SelectedListNumber++;
		}
		SpecialObjectsCounter=0;

		// The bonus takes the value before the raise. The limit is checked before adding, so 1480
		// becomes 1530 and the stored value can pass 1500 by up to 49.
		if(Prefs.GetInt("BonusCoinBunch", out intPrefsVal)){
			BonusCoinsAfterObjecCollection = intPrefsVal;

			if(intPrefsVal<1500){
				intPrefsVal+=50;
				Prefs.SetInt("BonusCoinBunch", intPrefsVal);
			}
			
		}


		// Same pattern in steps of 200: 2900 becomes 3100, and once the value reaches 3000 it
		// stops growing.
		if(Prefs.GetInt("DistanceFector", out intPrefsVal)){

			if(intPrefsVal<3000){
				intPrefsVal+=200;
				Prefs.SetInt("DistanceFector", intPrefsVal);
			}

		}




	}

}
