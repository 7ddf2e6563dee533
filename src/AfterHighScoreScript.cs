/*
 * Blocks the store GUI while shown; the first mouse release hides this object, restores the flag
 * and queues coin score counting 0.7 seconds later.
 */
using UnityEngine;

public class AfterHighScoreScript : MonoBehaviour {

	public PlayerMove_V_2 playerScript;

	void OnEnable()
	{
		StoreKitEventListener.isGuiEnable=false;
	}


	// Update is called once per frame
	void Update () 
	{		
		if(Input.GetMouseButtonUp(0))
		{
			this.gameObject.SetActive(false);
			StoreKitEventListener.isGuiEnable=true;
			playerScript.Invoke("ScoreCountingWithCoin",0.7f);
			this.enabled=false;
		}
	
	}
}
