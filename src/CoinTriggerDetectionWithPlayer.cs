/*
 * Counts coins the player touches; the total is static, so every instance shares it, and each coin
 * is deactivated once counted.
 */
using UnityEngine;

public class CoinTriggerDetectionWithPlayer : MonoBehaviour {

	public static int CoinCollectedCounter ;
	public TextMesh CoinCounterText;	
	private string collisionGameObjectname;
	// Use this for initialization
	void Start () 
	{
		// Each Start zeroes the shared total again.
		CoinCollectedCounter = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter(Collider col)
	{	
		collisionGameObjectname = col.gameObject.name;
		// Matches by substring, so names like "Coin_Cube (3)" also count.
		if(collisionGameObjectname.Contains("Coin_Cube")){
			CoinCollectedCounter +=1;
			CoinCounterText.text = "" + CoinCollectedCounter;
			col.gameObject.SetActive(false);
		}
	}
}
