/*
 * Shows only the stored character among goPlayer on the game-over screen, reading the one-based
 * PlayerSelected preference on Start and again whenever the object is enabled.
 */
using UnityEngine;

public class GameOverPlayerAnimation : MonoBehaviour {

	public GameObject[] goPlayer;
	private string highScoreAnimStr = string.Empty;
	private string idleAnimStr = string.Empty;
	private int selectedPlayer = 1;
	// Use this for initialization
	void Start () {
		if(Prefs.GetInt("PlayerSelected",out selectedPlayer))
		{}
		selectedPlayer -= 1;
		if(selectedPlayer < 0) selectedPlayer = 0;
		for (int iIndex=0; iIndex<goPlayer.Length; iIndex++) {
			goPlayer[iIndex].SetActive(false);
		}
		goPlayer[selectedPlayer].SetActive(true);
	}

	void OnEnable(){
		
		if(Prefs.GetInt("PlayerSelected",out selectedPlayer))
		{}
		// Stored 0 or a negative value becomes index 0; a stored 3 becomes index 2.
		if(selectedPlayer < 1) selectedPlayer = 1;
		selectedPlayer -= 1;
		if(selectedPlayer < 0) selectedPlayer = 0;
		for (int iIndex=0; iIndex<goPlayer.Length; iIndex++) {
			goPlayer[iIndex].SetActive(false);
		}
		// The stored value must not exceed goPlayer.Length, since the index is not capped above.
		goPlayer[selectedPlayer].SetActive(true);
	}
}
