/*
 * Lays out map segments along the z axis and recycles them as play moves forward. Start caches
 * every coin's local position once and parks all segments at positive z. It then seeds a
 * three-entry window of segment indices from one of five fixed orders and places those three
 * segments at z 0, -100 and -200. Each call to generateNextMepAtEndOfAllMap picks a random segment
 * outside the window, places it 100 units further down and shifts the window. It then starts a
 * self-restarting coroutine that re-enables the left-behind segment's coins one at a time at their
 * cached positions. The coroutines share counter fields, so only one chain of each kind should run
 * at a time; ResetWholeGame rewinds other scripts and the player for a new run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds all placement and coin state. Segment index k (0 to 13) pairs with the coin list and
/// position list whose names end in k+1, and those two lists are walked in parallel by the same
/// index.
/// </summary>
public class RandamMapGenerator : MonoBehaviour {
	/// <summary>
	/// Set the first time Start caches coin positions. If Start runs again on this same component,
	/// the flag keeps the first positions instead of recording coins wherever they are at that
	/// moment.
	/// </summary>
	private bool isCoinFetched= false;
	/// <summary>
	/// Candidate segment index shared by GetRandomWithExclusion and checkAllValue; the check reads
	/// this field rather than taking a parameter.
	/// </summary>
	public int RandValue;
	public int FinalRendonValueGenerated;
	/// <summary>
	/// Most recent pick, excluded from the next draw along with the three window entries. Before
	/// the first pick it holds its serialized value, which is 0 unless set in the inspector.
	/// </summary>
	public int lastGeneratedValue;
	private Vector3 tempPosition;
	private int randomValueAtStartOfLevel;
	/// <summary>
	/// Z coordinate where the next segment will be placed. Start leaves it at -300 after laying out
	/// three segments, and each new segment moves it 100 further down.
	/// </summary>
	public int CurrentZPositionToActivateMap;
	/// <summary>
	/// Shared cursor for every position-fetching coroutine. Two fetch chains running at once would
	/// both advance it and skip coins.
	/// </summary>
	private int tempCounter;
	/// <summary>
	/// Shared cursor for the coin-activation coroutines, paired with the length field below; both
	/// are set by generateNextMepAtEndOfAllMap before a chain starts.
	/// </summary>
	private int CounterOfCoinsTobeActicvate;
	private int leanthOfCurrentCoinList;
	private int i;
	private int j;
	private float timeToReactivateCoins;
	private float timeToFetchPositionOfCoinsAtSTART;
	/// <summary>
	/// Segment objects indexed from 0. Start's fixed layouts index up to 10 and random picks reach
	/// 13, so every pick is valid only with at least 14 entries.
	/// </summary>
	public List<GameObject> myListOfMaps = new List<GameObject>();
	/// <summary>
	/// Sliding window of the three segment indices currently laid out, oldest first. Start and the
	/// window shift write indices 0 to 2 directly, so the list must already hold at least three
	/// elements or the writes throw.
	/// </summary>
	public List<int> myCurrentMapListNumbers = new List<int>();
	/// <summary>
	/// Coins per segment. Each list is read by index alongside the matching Coin_List_Positions
	/// list below.
	/// </summary>
	public List<GameObject> Coin_List_map1 = new List<GameObject>(); 
	public List<GameObject> Coin_List_map2 = new List<GameObject>();
	public List<GameObject> Coin_List_map3 = new List<GameObject>();
	public List<GameObject> Coin_List_map4 = new List<GameObject>();
	public List<GameObject> Coin_List_map5 = new List<GameObject>();
	public List<GameObject> Coin_List_map6 = new List<GameObject>();
	public List<GameObject> Coin_List_map7 = new List<GameObject>();
	public List<GameObject> Coin_List_map8 = new List<GameObject>();
	public List<GameObject> Coin_List_map9 = new List<GameObject>();
	public List<GameObject> Coin_List_map10 = new List<GameObject>();
	public List<GameObject> Coin_List_map11 = new List<GameObject>();
	public List<GameObject> Coin_List_map12 = new List<GameObject>();
	public List<GameObject> Coin_List_map13 = new List<GameObject>();
	public List<GameObject> Coin_List_map14 = new List<GameObject>();
	/// <summary>
	/// Cached coin positions per segment. They are filled by index assignment, so each list must
	/// already be at least as long as its coin list or the write throws.
	/// </summary>
	public List<Vector3> Coin_List_Positions_map1 = new List<Vector3>(); 
	public List<Vector3> Coin_List_Positions_map2 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map3 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map4 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map5 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map6 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map7 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map8 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map9 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map10 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map11 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map12 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map13 = new List<Vector3>();
	public List<Vector3> Coin_List_Positions_map14 = new List<Vector3>();
	public Vector3[] mapsIdealPosition = new Vector3[14];
	public GameObject[] allPowers;
	public PlayerMove_V_2 mainPlayerScript;
	public PauseTime_GUI pauseTimeScript;
	public MonoBehaviour[] allScripts;
	public GameObject goScarySet;

	/// <summary>
	/// Set in Awake, so with several instances in a scene the last one to wake is the one
	/// published.
	/// </summary>
	public static RandamMapGenerator Instance = null;
	public static bool isFirstRun=true;
	void Awake (){
		Instance = this;
	}
	/// <summary>
	/// Returns the scene to a starting state. The Invoke calls are only scheduled and run after
	/// this method returns, so powers are hidden and the player is moved and disabled before any of
	/// the re-run Awake or Start bodies execute.
	/// </summary>
	public void ResetWholeGame (){
		pauseTimeScript.Invoke ("Awake",0.0f);//To activate the pause script to fetch all diff objects
		foreach (GameObject aPower in allPowers) {
			aPower.SetActive(false);
		}
		// The if(script) test uses Unity's object truth check to skip empty or destroyed entries.
		// Each remaining script has its Start called by name through Invoke.
		foreach (MonoBehaviour script in allScripts) {
			if(script)
			script.Invoke ("Start",0.0f);
		}

		// Puts the player back at a fixed spawn point and turns off its component, so its
		// per-frame updates stop until something re-enables it.
		mainPlayerScript.transform.position = new Vector3 (-0.09966487f, 0.03100211f, 72.25043f);
		mainPlayerScript.enabled = false;
		// Activated only when currently off, so repeated resets leave an already active set
		// unchanged.
		if (!goScarySet.activeSelf) {
			goScarySet.SetActive (true);
		}
	}

	/// <summary>
	/// Maps a zero-based segment index to its coin list: 0 gives Coin_List_map1 and 13 gives
	/// Coin_List_map14. Any other index returns null.
	/// </summary>
	List<GameObject> GetCoinList (int i){
		switch (i) {
		case 0:
			return Coin_List_map1;
		case 1:
			return Coin_List_map2;
		case 2:
			return Coin_List_map3;
		case 3:
			return Coin_List_map4;
		case 4:
			return Coin_List_map5;
		case 5:
			return Coin_List_map6;
		case 6:
			return Coin_List_map7;
		case 7:
			return Coin_List_map8;
		case 8:
			return Coin_List_map9;
		case 9:
			return Coin_List_map10;
		case 10:
			return Coin_List_map11;
		case 11:
			return Coin_List_map12;
		case 12:
			return Coin_List_map13;
		case 13:
			return Coin_List_map14;
		}
		return null;
	}
	/// <summary>
	/// Same mapping as GetCoinList but for the cached position lists. Start relies on both
	/// returning a list for every index it visits.
	/// </summary>
	List<Vector3> GetCoinPosList (int i){
		switch (i) {
		case 0:
			return Coin_List_Positions_map1;
		case 1:
			return Coin_List_Positions_map2;
		case 2:
			return Coin_List_Positions_map3;
		case 3:
			return Coin_List_Positions_map4;
		case 4:
			return Coin_List_Positions_map5;
		case 5:
			return Coin_List_Positions_map6;
		case 6:
			return Coin_List_Positions_map7;
		case 7:
			return Coin_List_Positions_map8;
		case 8:
			return Coin_List_Positions_map9;
		case 9:
			return Coin_List_Positions_map10;
		case 10:
			return Coin_List_Positions_map11;
		case 11:
			return Coin_List_Positions_map12;
		case 12:
			return Coin_List_Positions_map13;
		case 13:
			return Coin_List_Positions_map14;
		}
		return null;
	}
	/// <summary>
	/// Order matters here. Positions are cached before the segments are moved, and localPosition is
	/// relative to each coin's parent, so moving a parent afterwards does not change the stored
	/// values.
	/// </summary>
	void Start () {
		MyChartBoost.Init ();

		// FindObjectsOfType returns only active objects, so renderers on inactive objects keep
		// their shader values. Every material whose shader name contains the curved-shader path
		// gets the same _QOffset vector.
		foreach (Renderer thisrend in ((Renderer[])FindObjectsOfType(typeof(Renderer)))) { 
			foreach (Material material in thisrend.materials) {
				if(material.shader.name.Contains("Custom/Curved")){
					material.SetVector("_QOffset",new Vector4(-15.0f,-15.0f,0.0f,0.0f));
				}
			}
		}

		if (!isCoinFetched) {
			isCoinFetched = true;
			// Walks myListOfMaps.Count segments, so that count must not exceed 14; GetCoinList
			// returns null beyond index 13.
			for (int i=0;i<myListOfMaps.Count;i++) {
				List<GameObject> tempCoinList = GetCoinList (i);
				List<Vector3> tempCoinPosList = GetCoinPosList (i);
				for (int j=0;j<tempCoinList.Count;j++) {
					// Stores localPosition, and the activation coroutines write it back to
					// localPosition, so the cached value and the restore use the same space.
					tempCoinPosList [j] = tempCoinList [j].transform.localPosition;
				}
			}
		}


		// Parks every segment at positive z, 100 units apart starting at 200: index 0 goes to 200
		// and index 13 to 1500. The three chosen segments are then moved to the front.
		for (int i=0;i<myListOfMaps.Count;i++){
			myListOfMaps[i].transform.position =new Vector3 (0,0,(100+((i+1)*100)));
		}

		timeToReactivateCoins = 0.07f;
		timeToFetchPositionOfCoinsAtSTART = 0.004f;
		tempCounter = 0;
		CounterOfCoinsTobeActicvate = 0;
		leanthOfCurrentCoinList = 0;
		CurrentZPositionToActivateMap = 0;
		// Integer Random.Range excludes its upper bound, so this yields 1 to 5 and every case
		// below is reachable. Each case picks three of the segments 0, 1, 5 and 10 in a fixed
		// order.
		randomValueAtStartOfLevel = UnityEngine.Random.Range(1,6);
		switch (randomValueAtStartOfLevel) {
		case 1:
			myCurrentMapListNumbers[0]=0;
			myCurrentMapListNumbers[1]=1;
			myCurrentMapListNumbers[2]=5;
			break;
		case 2:
			myCurrentMapListNumbers[0]=1;
			myCurrentMapListNumbers[1]=10;
			myCurrentMapListNumbers[2]=0;
			break;
		case 3:
			myCurrentMapListNumbers[0]=5;
			myCurrentMapListNumbers[1]=10;
			myCurrentMapListNumbers[2]=1;
			break;
		case 4:
			myCurrentMapListNumbers[0]=10;
			myCurrentMapListNumbers[1]=0;
			myCurrentMapListNumbers[2]=5;
			break;
		case 5:
			myCurrentMapListNumbers[0]=0;
			myCurrentMapListNumbers[1]=5;
			myCurrentMapListNumbers[2]=1;
			break;
		}

		// Lays the window out from z 0 downward, with entry 0 at 0, entry 1 at -100 and entry 2 at
		// -200. This leaves the cursor at -300 for the next segment.
		for (int i = 0;i<myCurrentMapListNumbers.Count;i++){
			tempPosition = new Vector3(0,0,CurrentZPositionToActivateMap);
			myListOfMaps[myCurrentMapListNumbers[i]].transform.position = tempPosition;
			CurrentZPositionToActivateMap -=100;
		}
		Debug.Log ("Fetching coin positions _" + randomValueAtStartOfLevel);
	}
	/// <summary>
	/// Takes the index of a segment that has just been passed, places a new random segment at the
	/// cursor and shifts it into the window. It then starts restoring the coins of lastMapvalue.
	/// Example: window {0,1,5} with cursor -300 and a pick of 7 puts segment 7 at z -300, moves the
	/// cursor to -400 and makes the window {1,5,7}.
	/// </summary>
	public void generateNextMepAtEndOfAllMap(int lastMapvalue){
		FinalRendonValueGenerated =GetRandomWithExclusion ();
		// Recorded so the next draw excludes this value even after it moves through the window.
		lastGeneratedValue = FinalRendonValueGenerated;
		myListOfMaps[FinalRendonValueGenerated].transform.position = new Vector3(0,0,CurrentZPositionToActivateMap);
		CurrentZPositionToActivateMap = CurrentZPositionToActivateMap -100;
		// Drops the oldest entry and appends the new pick, keeping the window at three entries in
		// placement order.
		myCurrentMapListNumbers[0] = myCurrentMapListNumbers[1];
		myCurrentMapListNumbers[1] = myCurrentMapListNumbers[2];
		myCurrentMapListNumbers[2] = FinalRendonValueGenerated;
		// Stops every coroutine on this component, including any unfinished activation or fetch
		// chain. They all share the counter fields reset below, so a leftover chain would advance
		// the new cursor.
		StopAllCoroutines();
		// An index outside 0 to 13 matches no case, so the new segment is still placed but no
		// coins are restored.
		switch (lastMapvalue) {
		case 0:
			leanthOfCurrentCoinList = Coin_List_map1.Count;
			CounterOfCoinsTobeActicvate = 0;
			// Counter and length are set before the coroutine starts, because its first step reads
			// them after its wait.
			StartCoroutine(CoinActivationOfmap1());
			break;
		case 1:
			leanthOfCurrentCoinList = Coin_List_map2.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap2());
			break;
		case 2:
			leanthOfCurrentCoinList = Coin_List_map3.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap3());
			break;
		case 3:
			leanthOfCurrentCoinList = Coin_List_map4.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap4());
			break;
		case 4:
			leanthOfCurrentCoinList = Coin_List_map5.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap5());
			break;
		case 5:
			leanthOfCurrentCoinList = Coin_List_map6.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap6());
			break;
		case 6:
			leanthOfCurrentCoinList = Coin_List_map7.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap7());
			break;
		case 7:
			leanthOfCurrentCoinList = Coin_List_map8.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap8());
			break;
		case 8:
			leanthOfCurrentCoinList = Coin_List_map9.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap9());
			break;
		case 9:
			leanthOfCurrentCoinList = Coin_List_map10.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap10());
			break;
		case 10:
			leanthOfCurrentCoinList = Coin_List_map11.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap11());
			break;
		case 11:
			leanthOfCurrentCoinList = Coin_List_map12.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap12());
			break;
		case 12:
			leanthOfCurrentCoinList = Coin_List_map13.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap13());
			break;
		case 13:
			leanthOfCurrentCoinList = Coin_List_map14.Count;
			CounterOfCoinsTobeActicvate = 0;
			StartCoroutine(CoinActivationOfmap14());
			break;
		}
	}
	/// <summary>
	/// Redraws from 0 to 13 until the value is in neither the window nor the last pick. At most
	/// four values are excluded, so at least 10 of 14 draws are accepted. Example: window {1,5,7}
	/// with last pick 7 excludes three values, so each draw succeeds with probability 11/14.
	/// </summary>
	int GetRandomWithExclusion(){
		RandValue = UnityEngine.Random.Range (0, 14);
		while (checkAllValue ()) {
			RandValue = UnityEngine.Random.Range (0, 14);
		}
		return RandValue;
	}
	/// <summary>
	/// Returns true when RandValue equals any window entry or lastGeneratedValue, which makes the
	/// caller draw again.
	/// </summary>
	bool checkAllValue (){
		bool isMatched = false;
		for (int i = 0; i<myCurrentMapListNumbers.Count; i++) {
			if (RandValue==myCurrentMapListNumbers[i]){
				isMatched = true;
			}
		}
		if (RandValue == lastGeneratedValue) {
			isMatched = true;
		}
		if (isMatched) {
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Restores one coin per step. It waits timeToReactivateCoins, re-enables the coin at the
	/// shared cursor if it is off, advances the cursor and starts a fresh copy of itself. The chain
	/// ends when the cursor reaches the length the caller set. With 20 coins and a 0.07 s delay
	/// that is 21 waits, about 1.47 s.
	/// </summary>
	IEnumerator CoinActivationOfmap1(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			// A coin that is already active is left where it is but still counted, so the cursor
			// advances by one every step.
			if(!Coin_List_map1[CounterOfCoinsTobeActicvate].active){
				// The cached position is written before activation, so the coin appears at its
				// stored spot.
				Coin_List_map1[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map1[CounterOfCoinsTobeActicvate];
				Coin_List_map1[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap1());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 1 and its lists.
	/// </summary>
	IEnumerator CoinActivationOfmap2(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map2[CounterOfCoinsTobeActicvate].active){
				Coin_List_map2[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map2[CounterOfCoinsTobeActicvate];
				Coin_List_map2[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap2());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 2.
	/// </summary>
	IEnumerator CoinActivationOfmap3(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map3[CounterOfCoinsTobeActicvate].active){
				Coin_List_map3[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map3[CounterOfCoinsTobeActicvate];
				Coin_List_map3[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap3());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 3.
	/// </summary>
	IEnumerator CoinActivationOfmap4(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map4[CounterOfCoinsTobeActicvate].active){
				Coin_List_map4[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map4[CounterOfCoinsTobeActicvate];
				Coin_List_map4[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap4());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 4.
	/// </summary>
	IEnumerator CoinActivationOfmap5(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map5[CounterOfCoinsTobeActicvate].active){
				Coin_List_map5[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map5[CounterOfCoinsTobeActicvate];
				Coin_List_map5[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap5());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 5.
	/// </summary>
	IEnumerator CoinActivationOfmap6(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map6[CounterOfCoinsTobeActicvate].active){
				Coin_List_map6[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map6[CounterOfCoinsTobeActicvate];
				Coin_List_map6[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap6());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 6.
	/// </summary>
	IEnumerator CoinActivationOfmap7(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map7[CounterOfCoinsTobeActicvate].active){
				Coin_List_map7[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map7[CounterOfCoinsTobeActicvate];
				Coin_List_map7[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap7());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 7.
	/// </summary>
	IEnumerator CoinActivationOfmap8(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map8[CounterOfCoinsTobeActicvate].active){
				Coin_List_map8[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map8[CounterOfCoinsTobeActicvate];
				Coin_List_map8[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap8());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 8.
	/// </summary>
	IEnumerator CoinActivationOfmap9(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map9[CounterOfCoinsTobeActicvate].active){
				Coin_List_map9[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map9[CounterOfCoinsTobeActicvate];
				Coin_List_map9[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap9());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 9.
	/// </summary>
	IEnumerator CoinActivationOfmap10(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map10[CounterOfCoinsTobeActicvate].active){
				Coin_List_map10[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map10[CounterOfCoinsTobeActicvate];
				Coin_List_map10[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap10());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 10.
	/// </summary>
	IEnumerator CoinActivationOfmap11(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map11[CounterOfCoinsTobeActicvate].active){
				Coin_List_map11[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map11[CounterOfCoinsTobeActicvate];
				Coin_List_map11[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap11());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 11.
	/// </summary>
	IEnumerator CoinActivationOfmap12(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map12[CounterOfCoinsTobeActicvate].active){
				Coin_List_map12[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map12[CounterOfCoinsTobeActicvate];
				Coin_List_map12[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap12());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 12.
	/// </summary>
	IEnumerator CoinActivationOfmap13(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map13[CounterOfCoinsTobeActicvate].active){
				Coin_List_map13[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map13[CounterOfCoinsTobeActicvate];
				Coin_List_map13[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap13());
		}
	}
	/// <summary>
	/// Same stepping as CoinActivationOfmap1, for segment index 13; the cursor check stops it at
	/// the length set by the caller.
	/// </summary>
	IEnumerator CoinActivationOfmap14(){
		yield return new WaitForSeconds (timeToReactivateCoins);
		if (CounterOfCoinsTobeActicvate<leanthOfCurrentCoinList) {
			if(!Coin_List_map14[CounterOfCoinsTobeActicvate].active){
				Coin_List_map14[CounterOfCoinsTobeActicvate].transform.localPosition=Coin_List_Positions_map14[CounterOfCoinsTobeActicvate];
				Coin_List_map14[CounterOfCoinsTobeActicvate].SetActive(true);
			}
			CounterOfCoinsTobeActicvate=CounterOfCoinsTobeActicvate+1;
			StartCoroutine(CoinActivationOfmap14());
		}
	}
	/*-------------END OF ALL FUNCTION TO ACTIVATE COINS------------------------------*/
	IEnumerator fetchPositionOfAllCoinsMap_1(){
		// Records one coin's world-space position per step into Coin_List_Positions_map1 and
		// restarts itself until tempCounter reaches the list length. WaitForSeconds lasts at least
		// one frame, so this takes about one coin per frame. It never resets tempCounter, so the
		// caller must zero it first.
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map1.Count) {
			Coin_List_Positions_map1[tempCounter]=Coin_List_map1[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_1());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 1.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_2(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map2.Count) {
			Coin_List_Positions_map2[tempCounter]=Coin_List_map2[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_2());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 2.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_3(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map3.Count) {
			Coin_List_Positions_map3[tempCounter]=Coin_List_map3[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_3());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 3.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_4(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map4.Count) {
			Coin_List_Positions_map4[tempCounter]=Coin_List_map4[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_4());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 4.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_5(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map5.Count) {
			Coin_List_Positions_map5[tempCounter]=Coin_List_map5[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_5());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 5.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_6(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map6.Count) {
			Coin_List_Positions_map6[tempCounter]=Coin_List_map6[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_6());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 6.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_7(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map7.Count) {
			Coin_List_Positions_map7[tempCounter]=Coin_List_map7[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_7());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 7.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_8(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map8.Count) {
			Coin_List_Positions_map8[tempCounter]=Coin_List_map8[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_8());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 8.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_9(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map9.Count) {
			Coin_List_Positions_map9[tempCounter]=Coin_List_map9[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_9());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 9.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_10(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map10.Count) {
			Coin_List_Positions_map10[tempCounter]=Coin_List_map10[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_10());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 10.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_11(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map11.Count) {
			Coin_List_Positions_map11[tempCounter]=Coin_List_map11[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_11());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 11.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_12(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map12.Count) {
			Coin_List_Positions_map12[tempCounter]=Coin_List_map12[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_12());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 12.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_13(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map13.Count) {
			Coin_List_Positions_map13[tempCounter]=Coin_List_map13[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_13());
		}
	}
	/// <summary>
	/// Same stepping as fetchPositionOfAllCoinsMap_1, for segment index 13.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_14(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map14.Count) {
			Coin_List_Positions_map14[tempCounter]=Coin_List_map14[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_14());
		}
	}
	/// <summary>
	/// Only waits. It delays another coroutine when that coroutine yields on it; started on its
	/// own, it changes nothing.
	/// </summary>
	IEnumerator waitForCustomSeconds (float waitCustomtime){
		yield return new WaitForSeconds (waitCustomtime);
	}

	/// <summary>
	/// Zeroes the shared cursor and starts a fetch chain over segments 0, 1 and 5, the same order
	/// Start's case 1 puts in the window.
	/// </summary>
	void StartSequenceOfCoinPositionfatching_Case1(){
		tempCounter = 0;
		StartCoroutine (fetchPositionOfAllCoinsMap_1_Case1 ());
	}
	
	/// <summary>
	/// When the cursor equals the list length, the else branch resets it to 0 and hands off to the
	/// next segment's fetcher, so each list in the chain is walked from its first coin.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_1_Case1(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map1.Count) {
			Coin_List_Positions_map1[tempCounter]=Coin_List_map1[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case1());
		}else if(tempCounter==Coin_List_map1.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case1());
		}
	}
	
	/// <summary>
	/// Second link of the case 1 chain, for segment index 1, handing off to segment 5.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_2_Case1(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map2.Count) {
			Coin_List_Positions_map2[tempCounter]=Coin_List_map2[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case1());
		}else if(tempCounter==Coin_List_map2.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case1());
		}
	}
	
	/// <summary>
	/// Last link of the case 1 chain: it resets the cursor at the end and starts nothing further.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_6_Case1(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map6.Count) {
			Coin_List_Positions_map6[tempCounter]=Coin_List_map6[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case1());
		}else if(tempCounter==Coin_List_map6.Count){
			tempCounter=0;
		}
	}

	/// <summary>
	/// Zeroes the cursor and fetches segments 1, 10 and 0, matching the window order from Start's
	/// case 2.
	/// </summary>
	void StartSequenceOfCoinPositionfatching_Case2(){
		tempCounter = 0;
		StartCoroutine (fetchPositionOfAllCoinsMap_2_Case2 ());
	}
	
	/// <summary>
	/// First link, for segment index 1, handing off to segment 10 once its list is done.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_2_Case2(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map2.Count) {
			Coin_List_Positions_map2[tempCounter]=Coin_List_map2[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case2());
		}else if(tempCounter==Coin_List_map2.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_11_Case2());
		}
	}
	
	/// <summary>
	/// Second link, for segment index 10, handing off to segment 0.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_11_Case2(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map11.Count) {
			Coin_List_Positions_map11[tempCounter]=Coin_List_map11[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_11_Case2());
		}else if(tempCounter==Coin_List_map11.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case2());
		}
	}
	
	/// <summary>
	/// Last link, for segment index 0: it resets the cursor and ends the chain.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_1_Case2(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map1.Count) {
			Coin_List_Positions_map1[tempCounter]=Coin_List_map1[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case2());
		}else if(tempCounter==Coin_List_map1.Count){
			tempCounter=0;
		}
	}

	/// <summary>
	/// Zeroes the cursor and fetches segments 5, 10 and 1, matching the window order from Start's
	/// case 3.
	/// </summary>
	void StartSequenceOfCoinPositionfatching_Case3(){
		tempCounter = 0;
		StartCoroutine (fetchPositionOfAllCoinsMap_6_Case3 ());
	}
	
	/// <summary>
	/// First link, for segment index 5, handing off to segment 10.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_6_Case3(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map6.Count) {
			Coin_List_Positions_map6[tempCounter]=Coin_List_map6[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case3());
		}else if(tempCounter==Coin_List_map6.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_11_Case3());
		}
	}
	
	/// <summary>
	/// Second link, for segment index 10, handing off to segment 1.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_11_Case3(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map11.Count) {
			Coin_List_Positions_map11[tempCounter]=Coin_List_map11[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_11_Case3());
		}else if(tempCounter==Coin_List_map11.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case3());
		}
	}
	
	/// <summary>
	/// Last link, for segment index 1: it resets the cursor and ends the chain.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_2_Case3(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map2.Count) {
			Coin_List_Positions_map2[tempCounter]=Coin_List_map2[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case3());
		}else if(tempCounter==Coin_List_map2.Count){
			tempCounter=0;
		}
	}

	/// <summary>
	/// Zeroes the cursor and fetches segments 10, 0 and 5, matching the window order from Start's
	/// case 4.
	/// </summary>
	void StartSequenceOfCoinPositionfatching_Case4(){
		tempCounter = 0;
		StartCoroutine (fetchPositionOfAllCoinsMap_11_Case4 ());
	}
	
	/// <summary>
	/// First link, for segment index 10, handing off to segment 0.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_11_Case4(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map11.Count) {
			Coin_List_Positions_map11[tempCounter]=Coin_List_map11[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_11_Case4());
		}else if(tempCounter==Coin_List_map11.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case4());
		}
	}
	
	/// <summary>
	/// Second link, for segment index 0, handing off to segment 5.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_1_Case4(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map1.Count) {
			Coin_List_Positions_map1[tempCounter]=Coin_List_map1[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case4());
		}else if(tempCounter==Coin_List_map1.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case4());
		}
	}

	/// <summary>
	/// Last link, for segment index 5: it resets the cursor and ends the chain.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_6_Case4(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map6.Count) {
			Coin_List_Positions_map6[tempCounter]=Coin_List_map6[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case4());
		}else if(tempCounter==Coin_List_map6.Count){
			tempCounter=0;
		}
	}
	
	/// <summary>
	/// Zeroes the cursor and fetches segments 0, 5 and 1, matching the window order from Start's
	/// case 5.
	/// </summary>
	void StartSequenceOfCoinPositionfatching_Case5(){
		tempCounter = 0;
		StartCoroutine (fetchPositionOfAllCoinsMap_1_Case5 ());
	}
	
	/// <summary>
	/// First link, for segment index 0, handing off to segment 5.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_1_Case5(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map1.Count) {
			Coin_List_Positions_map1[tempCounter]=Coin_List_map1[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_1_Case5());
		}else if(tempCounter==Coin_List_map1.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case5());
		}
	}
	
	/// <summary>
	/// Second link, for segment index 5, handing off to segment 1.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_6_Case5(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map6.Count) {
			Coin_List_Positions_map6[tempCounter]=Coin_List_map6[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_6_Case5());
		}else if(tempCounter==Coin_List_map6.Count){
			tempCounter=0;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case5());
		}
	}
	
	/// <summary>
	/// Last link, for segment index 1: it resets the cursor so the next chain starts from the first
	/// coin, and starts nothing further.
	/// </summary>
	IEnumerator fetchPositionOfAllCoinsMap_2_Case5(){
		yield return new WaitForSeconds (timeToFetchPositionOfCoinsAtSTART);
		if (tempCounter<Coin_List_map2.Count) {
			Coin_List_Positions_map2[tempCounter]=Coin_List_map2[tempCounter].transform.position;
			tempCounter=tempCounter+1;
			StartCoroutine(fetchPositionOfAllCoinsMap_2_Case5());
		}else if(tempCounter==Coin_List_map2.Count){
			tempCounter=0;
		}
	}
}
