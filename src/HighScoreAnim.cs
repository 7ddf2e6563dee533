/*
 * Shows only the character saved under "PlayerSelected", running and switching at random among
 * three run clips. OnEnable runs before Start on first activation, so setup runs twice then and
 * again on each re-enable.
 */
using UnityEngine;

public class HighScoreAnim : MonoBehaviour {
	public GameObject []goPlayer;
	private string []runAnimStr = {"Run1","Run2","Run4"};
	private int curAnimNo;
	private float changAnimTime;
	int selectedPlayer = 1;
	void Start () {

		for (int j = 0; j < runAnimStr.Length; j++) {
			for(int i=0;i<goPlayer.Length;i++)
			{
				goPlayer[i].animation[runAnimStr[j]].speed=10.0f;
			}		
		}
		
		if(Prefs.GetInt("PlayerSelected",out selectedPlayer))
		{}
		
		// The stored choice is one-based; after this it indexes goPlayer, so it must lie in
		// 1..goPlayer.Length.
		selectedPlayer--;
		
		for(int i=0;i<goPlayer.Length;i++)
		{
			goPlayer[i].SetActive(false);
		}
		
		goPlayer[selectedPlayer].SetActive(true);
	}
	
	void OnEnable () {
		for (int j = 0; j < runAnimStr.Length; j++) {
			for(int i=0;i<goPlayer.Length;i++)
			{
				goPlayer[i].animation[runAnimStr[j]].speed=10.0f;
			}		
		}
		
		if(Prefs.GetInt("PlayerSelected",out selectedPlayer))
		{}
		
		selectedPlayer--;
		
		for(int i=0;i<goPlayer.Length;i++)
		{
			goPlayer[i].SetActive(false);
		}
		
		goPlayer[selectedPlayer].SetActive(true);
	}
	
	void Update () {
		
		changAnimTime-=Time.deltaTime;
		// The timer starts at zero, so it fires on the first frame; later switches come every 1 to
		// 3 seconds.
		if(changAnimTime<0)
		{
			curAnimNo = Random.Range(0,runAnimStr.Length);
			changAnimTime = Random.Range(1.0f,3.0f);
		}
		
		
		goPlayer[selectedPlayer].animation.CrossFade(runAnimStr[curAnimNo]);
	}
}
