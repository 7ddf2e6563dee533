/*
 * Draws a random integer from 0 to 14 on each Space key release. It redraws until the value is
 * neither in exclusionList nor equal to lastGeneratedValue, then stores the result as the new last
 * value.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomVAlueExclusion : MonoBehaviour {

	public int RandValue;
	public int FinalRendonValueGenerated;
	public List<int> exclusionList= new List<int>();
	public int lastGeneratedValue;

	void Start () {

	}

	void Update(){

		if(Input.GetKeyUp(KeyCode.Space)){

			FinalRendonValueGenerated=GetRandomWithExclusion();
			lastGeneratedValue = FinalRendonValueGenerated;
			Debug.Log("Generated Value With Exclusion: "+FinalRendonValueGenerated);

		}
	}

	int GetRandomWithExclusion(){

		RandValue = Random.Range(0,15);

		// The exclusion list plus the last value must leave at least one of the fifteen values
		// free, or this loop never exits.
		while(checkAllValue()){
		
			RandValue = Random.Range(0,15);

		}

		return RandValue;
	
	}

	bool checkAllValue(){

		bool check=false;

		for(int i=0 ; i< exclusionList.Count ; i++){
			if(RandValue == exclusionList[i]){

				check=true;
				Debug.Log("Value Availabele: "+exclusionList[i]);
			}
		}

		if(RandValue == lastGeneratedValue){
			check =true;
			Debug.Log("Generated last time"+lastGeneratedValue);
		}

		if(check== true){

			return true;
		}else{
			return false;
		}
	}
}
