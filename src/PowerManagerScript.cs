/*
 * Manages the run's power-up pickups. Start places each pickup under a random spawn point and sets
 * each power's duration from upgrade levels read from Prefs. When a public setOff... method is
 * called, it plays the pickup sound and flash, applies the power by writing static fields of
 * PlayerMove_V_2, and moves the pickup to a new random spot. Each timed power then runs two
 * scheduled calls on this component: a repeating Display... call every 0.08 s that shrinks its
 * indicator bar, and a one-shot wait...Off call after the duration that undoes the effect. The
 * ...COPY methods serve second magnet, surf and multiplier pickups that share bars, flags and
 * player effects with the regular ones, and the two sides cancel each other's timers.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerManagerScript : MonoBehaviour {
	/// <summary>
	/// Seconds left in a one-second window, counted down in Update, during which another surf
	/// pickup does not add speed again.
	/// </summary>
	private float surferTime;
	/// <summary>
	/// Fixed world spots where Start places the magnet and surfboard copy pickups.
	/// </summary>
	private Vector3 Position1;
	private Vector3 Position2;
	private Vector3 Position3;
	private Vector3 Position4;
	private Vector3 Position5;

	/// <summary>
	/// Pickup handled by setOffMegnetPowerCOPY; this class activates it only in Start, so once
	/// taken it stays hidden.
	/// </summary>
	public GameObject MegnetPowerCopyObject;

	public GameObject SurfBoardPowerCopyObject;

	/// <summary>
	/// Hidden by setOff2xMultiplierPowerCOPY; unlike the other two copies, Start neither moves nor
	/// activates it.
	/// </summary>
	public GameObject D2XPowerCopyObject;

	//time interval for Every Power
	public static float timeIntervalOfMegnetpower;
	/// <summary>
	/// These durations, like the magnet one above, are static, so a value outlives this instance;
	/// Start overwrites one only when Prefs returns its upgrade key, and each Display method
	/// divides by it.
	/// </summary>
	public static float timeIntervalOfSuperShosepower;
	public static float timeIntervalOfSurfpower;
	public static float timeIntervalOfCapCopterpower;
	public static float timeIntervalOf2xMultiplierpower;

	//Power Pickup Sound 
	public AudioClip PowerPickUpAudio;

	//Camera Transform Component For Audio Source
	public Transform mainCameraPosition;

	//chield object of main camera for Megnet Effect
	public GameObject MegnetPowerEffect;

	//Power PickUp Effect For World
	public GameObject PowerPickUpEffect;

	//PowerObject For Randomize Powers At Constant Time;
	public GameObject MegnetObject;

	public GameObject SuperShoseObject;

	public GameObject SurfObject;

	public GameObject CapCopterObject;

	public GameObject ScoreMultiplierObject;

	/// <summary>
	/// The coin bag has no timer and is never hidden here; each pickup just moves it.
	/// </summary>
	public GameObject CoinBagObject;

	//List For powers innitial point
	public List<GameObject> MegnetPositionLists = new List<GameObject> ();
	/// <summary>
	/// Indices are drawn with an exclusive upper bound: 0–9 for the magnet list, 0–10 for this and
	/// the next lists, 0–2 for coin bags, so these need at least 11 entries, the magnet list 10 and
	/// the coin bag list 3.
	/// </summary>
	public List<GameObject> SuperShosePositionLists = new List<GameObject> ();
	public List<GameObject> SurfPositionLists = new List<GameObject> ();
	public List<GameObject> CapCopterPositionLists = new List<GameObject> ();

	/// <summary>
	/// Rigidbodies that are made non-kinematic only during cap copter flight and kinematic at all
	/// other times.
	/// </summary>
	public List<Rigidbody> UpperCillingColliderList = new List<Rigidbody> ();

	public List<GameObject> ScoreMultiplierPositionLists = new List<GameObject>();

	public List<GameObject> CoinBagPositionLists = new List<GameObject> ();

	//Particle Effect For Player When Player is using power
	//Megnet
	public GameObject[] SuperShose_Right;
	/// <summary>
	/// Like SuperShose_Right above, these arrays are indexed by selectedPlayer, so they need an
	/// entry for every selectable character.
	/// </summary>
	public GameObject[] SuperShose_Left;
	public GameObject[] SurfChieldOfPlayer;
	/// <summary>
	/// A single object, not indexed by character.
	/// </summary>
	public GameObject CapCopterChieldOfPlayer;
	public GameObject[] MegnetInHandOfPlayer;

	//Multiplier Text Indicator;
	public TextMesh MultiplierTextIndicator;

	//I/O For MegnetPower
	public GameObject MegnetPowerIndicatorObjs;
	public Transform MegnetPowerIndicatorScale;
	/// <summary>
	/// Full bar width captured at the end of Start; every pickup resets the bar to it.
	/// </summary>
	private Vector3 StartMegnetScale;

	//I/O For ShoseCount
	public GameObject ShosePowerIndicatorObjs;
	public Transform ShoseIndicatorScale;
	private Vector3 StartShoseScale;

	//I/O For SurfPower
	public GameObject SurfPowerIndicatorObjs;
	public Transform SurfIndicatorScale;
	private Vector3 StartSurfScale;

	//I/O For CapCopterPower
	public GameObject CapPowerIndicatorObjs;
	public Transform CapIndicatorScale;
	private Vector3 StartCapScale;

	//I/O For D2xMultiplierPower
	public GameObject D2xPowerIndicatorObjs;
	public Transform D2xIndicatorScale;
	private Vector3 StartD2xScale;

	/*****************    PRIVATE Variables    ****************/
	//rendom values initial
	private int rendomValueForMegnetPosition;
	private int rendomValueForSuperShosePosition;
	private int rendomValueForSurfPosition;
	private int rendomValueForCapCopterPosition;
	private int rendomValueForScoreMultiplierPosition;
	private int rendomValueForCoinMultiplierPosition;
	/// <summary>
	/// Loop counter shared by both kinematic methods; each resets it before looping.
	/// </summary>
	private int i_colliderCounter;
	/// <summary>
	/// Zero-based index into the per-character arrays once Start has run.
	/// </summary>
	private int selectedPlayer = 1;
	private int intPrefsVal;
	/// <summary>
	/// Scratch copies, because localScale returns a struct copy: x is changed on a local and
	/// assigned back.
	/// </summary>
	private Vector3 tempVectorMegnet = Vector3.zero;
	private Vector3 tempVectorShose = Vector3.zero;
	private Vector3 tempVectorSurf = Vector3.zero;
	private Vector3 tempVectorCap = Vector3.zero;
	private Vector3 tempVectorD2x = Vector3.zero;

	void Start () {
		// Prefs stores the character as a 1-based number; the result of the read is ignored.
		if (Prefs.GetInt ("PlayerSelected", out selectedPlayer)) {
		}
		// Converts to zero-based and clamps, so a stored value of 0 or less still maps to index 0.
		selectedPlayer--;
		if (selectedPlayer < 0) {
			selectedPlayer = 0;
		}
		MegnetInHandOfPlayer [selectedPlayer].SetActive (false);
		Position1 = new Vector3 (-0.02219102f, 0.3562556f, -3.267369f);
		Position2 = new Vector3 (0.827809f, 0.3562556f, -50.73164f);
		Position3 = new Vector3 (0.827809f, 0.3562556f, -110.73164f);
		Position4 = new Vector3 (-0.02219102f, 0.3562556f, -30.73164f);
		Position5 = new Vector3 (-0.872191f, 0.3562556f, -150.73164f);
		// Integer Random.Range excludes the upper bound, giving 1–20. The 20 cases are every
		// ordered pair of distinct positions (5 × 4), so the two copy pickups never share a spot;
		// for example, case 7 puts the magnet at Position2 and the surfboard at Position4.
		switch (Random.Range (1, 21)) {
		case 1:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 2:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 3:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 4:
			MegnetPowerCopyObject.transform.position = Position1;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 5:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 6:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 7:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 8:
			MegnetPowerCopyObject.transform.position = Position2;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 9:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 10:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 11:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		case 12:
			MegnetPowerCopyObject.transform.position = Position3;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 13:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 14:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 15:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 16:
			MegnetPowerCopyObject.transform.position = Position4;
			SurfBoardPowerCopyObject.transform.position = Position5;
			break;
		case 17:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position1;
			break;
		case 18:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position2;
			break;
		case 19:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position3;
			break;
		case 20:
			MegnetPowerCopyObject.transform.position = Position5;
			SurfBoardPowerCopyObject.transform.position = Position4;
			break;
		}
		MegnetPowerCopyObject.SetActive (true);
		SurfBoardPowerCopyObject.SetActive (true);
		// With no arguments, CancelInvoke drops every pending Invoke and InvokeRepeating on this
		// component.
		CancelInvoke ();
		// Bars are forced to fixed full sizes here, and the Start...Scale fields copy them at the
		// end of Start, so these lines must stay before that capture.
		MegnetPowerIndicatorScale.transform.localScale = new Vector3 (0.6041815f, 0.5455871f, 0.3281932f);
		ShoseIndicatorScale.transform.localScale = new Vector3 (0.6325004f, 0.5455871f, 0.3281932f);
		SurfIndicatorScale.transform.localScale = new Vector3 (0.6057016f, 0.5385501f, 0.3281932f);
		CapIndicatorScale.transform.localScale = new Vector3 (0.6082197f, 0.5455871f, 0.3281932f);
		D2xIndicatorScale.transform.localScale = new Vector3 (0.6027598f, 0.5299229f, 0.3281932f);
		i_colliderCounter = 0;
		MegnetPowerEffect.SetActive (false);
		PowerPickUpEffect.SetActive (false);
		SuperShose_Right [selectedPlayer].SetActive (false);
		SuperShose_Left [selectedPlayer].SetActive (false);
		SurfChieldOfPlayer [selectedPlayer].SetActive (false);
		CapCopterChieldOfPlayer.SetActive (false);
		// Ceilings start kinematic; setOffCapCopterPower releases them only for the flight.
		Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime ();
		SurfChieldOfPlayer [selectedPlayer].SetActive (false);

		// The magnet draws from 0–9, while the others draw from 0–10 and the coin bag from 0–2.
		rendomValueForMegnetPosition = Random.Range (0, 10);
		rendomValueForSuperShosePosition = Random.Range (0, 11);
		rendomValueForSurfPosition = Random.Range (0, 11);
		rendomValueForCapCopterPosition = Random.Range (0, 11);
		rendomValueForScoreMultiplierPosition = Random.Range (0, 11);
		rendomValueForCoinMultiplierPosition = Random.Range (0, 3);

		// Reparenting and then zeroing the local position puts the pickup exactly on its spawn
		// point, so it moves with that point.
		MegnetObject.transform.parent = MegnetPositionLists [rendomValueForMegnetPosition].transform;
		MegnetObject.transform.localPosition = Vector3.zero;

		SuperShoseObject.transform.parent = SuperShosePositionLists [rendomValueForSuperShosePosition].transform;
		SuperShoseObject.transform.localPosition = Vector3.zero;

		SurfObject.transform.parent = SurfPositionLists [rendomValueForSurfPosition].transform;
		SurfObject.transform.localPosition = Vector3.zero;

		CapCopterObject.transform.parent = CapCopterPositionLists [rendomValueForCapCopterPosition].transform;
		CapCopterObject.transform.localPosition = Vector3.zero;

		ScoreMultiplierObject.transform.parent = ScoreMultiplierPositionLists [rendomValueForScoreMultiplierPosition].transform;
		ScoreMultiplierObject.transform.localPosition = Vector3.zero;

		CoinBagObject.transform.parent = CoinBagPositionLists [rendomValueForCoinMultiplierPosition].transform;
		CoinBagObject.transform.localPosition = Vector3.zero;

		//time interval set
		if (Prefs.GetInt ("UpgradeCounterCapCounter", out intPrefsVal)) {
			// Duration is 20 s plus 20 s per upgrade level: level 0 gives 20 s, level 2 gives 60
			// s.
			timeIntervalOfCapCopterpower = 20f + 20f * intPrefsVal;
		}

		if (Prefs.GetInt ("UpgradeCounterMagnet", out intPrefsVal)) {
			timeIntervalOfMegnetpower = 20f + 20f * intPrefsVal;
		}

		if (Prefs.GetInt ("UpgradeCounterSuperShoes", out intPrefsVal)) {
			timeIntervalOfSuperShosepower = 20f + 20f * intPrefsVal;
		}

		if (Prefs.GetInt ("UpgradeCounterSurfBoard", out intPrefsVal)) {
			timeIntervalOfSurfpower = 20f + 20f * intPrefsVal;
		}

		if (Prefs.GetInt ("UpgradeCounterDoubleRun", out intPrefsVal)) {
			timeIntervalOf2xMultiplierpower = 20f + 20f * intPrefsVal;
		}

		//indicator scale set
		StartMegnetScale = MegnetPowerIndicatorScale.transform.localScale;
		// Together with the magnet line above, these store the full bar widths that the Display
		// methods count down from.
		StartShoseScale = ShoseIndicatorScale.transform.localScale;
		StartSurfScale = SurfIndicatorScale.transform.localScale;
		StartCapScale = CapIndicatorScale.transform.localScale;
		StartD2xScale = D2xIndicatorScale.transform.localScale;

	}

	/// <summary>
	/// Counts surferTime down by frame time and clamps it at 0, closing the surf speed window one
	/// second after a pickup.
	/// </summary>
	void Update () {
		surferTime -= Time.deltaTime;
		if (surferTime < 0f) {
			surferTime = 0f;
		}
	}

	//setoffPowerPickUpEffect
	void setoffPowerPickUpEffect(){
		// Scheduled 0.7 s after every pickup; when several pickups fall in that span, the earliest
		// scheduled call hides the flash.
		PowerPickUpEffect.SetActive (false);
	}



	/* *****************************  MEGNET POWER   *******************************************/ 
	//MegnetPower
	public void setOffMegnetPower(){
		// Cancelling both regular and COPY magnet timers first makes a new pickup restart the
		// countdown instead of running two overlapping ones.
		CancelInvoke ("DisplayPowerOfMegnet");
		CancelInvoke ("waitForMegnetPowerOff");
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		CancelInvoke ("waitForMegnetPowerOffCOPY");
		// The new spot is chosen now; the pickup is hidden and reparented below, so
		// waitForMegnetPowerOff re-shows it in the new place.
		rendomValueForMegnetPosition = Random.Range (0, 10);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		MegnetObject.SetActive (false);
		MegnetInHandOfPlayer [selectedPlayer].SetActive (true);
		MegnetObject.transform.parent = MegnetPositionLists [rendomValueForMegnetPosition].transform;
		MegnetObject.transform.localPosition = Vector3.zero;
		PlayerMove_V_2.Megnet_Collected_Counter++;
		MegnetPowerIndicatorObjs.SetActive(true);
		MegnetPowerIndicatorScale.localScale = StartMegnetScale;
		// Starts at once and repeats every 0.08 s; the same 0.08 appears in DisplayPowerOfMegnet's
		// step, so the bar empties as the duration runs out.
		InvokeRepeating ("DisplayPowerOfMegnet", 0f, 0.08f);
		Invoke ("waitForMegnetPowerOff",timeIntervalOfMegnetpower);
	}


	/// <summary>
	/// Ends the magnet: re-shows the pickup at the spot chosen on pickup and hides the bar and
	/// in-hand magnet.
	/// </summary>
	void waitForMegnetPowerOff(){
		MegnetObject.SetActive (true);
		MegnetInHandOfPlayer [selectedPlayer].SetActive (false);
		MegnetPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfMegnet");
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		// Cap copter flight also sets isMegnetPowerOn, so the flag is left on while flying, and
		// waitForCapCopterPowerOff clears it instead.
		if (!PlayerMove_V_2.isFlyPowerOn) {
			PlayerMove_V_2.isMegnetPowerOn = false;
		}
	}

	void DisplayPowerOfMegnet(){
		// The check comes before the subtraction, so the bar can end one step below zero and then
		// stops shrinking while the timer runs on.
		if (MegnetPowerIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorMegnet = MegnetPowerIndicatorScale.localScale;
		// One step is full width / duration × tick; with width 0.6041815 and 40 s this is about
		// 0.00121, and 500 ticks empty the bar in 40 s.
		tempVectorMegnet.x -= (StartMegnetScale.x / timeIntervalOfMegnetpower)*0.08f;
		MegnetPowerIndicatorScale.localScale = tempVectorMegnet;
	}



	/* *****************************  SUPERSHOSE POWER   *******************************************/ 
	//SuperShosePower
	public void setOffSuperShosePower(){
		CancelInvoke ("DisplayPowerOfShose");
		CancelInvoke ("waitForSuperShosePowerOff");
		SuperShoseObject.SetActive (false);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		ShoseIndicatorScale.localScale = StartShoseScale;
		rendomValueForSuperShosePosition = Random.Range (0, 11);
		SuperShoseObject.transform.parent = SuperShosePositionLists [rendomValueForSuperShosePosition].transform;
		SuperShoseObject.transform.localPosition = Vector3.zero;
		// Jump speed is 7 while the shoes are active; waitForSuperShosePowerOff restores 5.05.
		PlayerMove_V_2.jumpSpeed = 7f;
		PlayerMove_V_2.isSuperShosePowerOn = true;
		SuperShose_Right [selectedPlayer].SetActive (true);
		SuperShose_Left [selectedPlayer].SetActive (true);
		PlayerMove_V_2.SuperShose_Collected_Counter++;
		ShosePowerIndicatorObjs.SetActive(true);
		ShoseIndicatorScale.localScale = StartShoseScale;
		InvokeRepeating ("DisplayPowerOfShose", 0f, 0.08f);
		Invoke ("waitForSuperShosePowerOff", timeIntervalOfSuperShosepower);
	}


	/// <summary>
	/// Ends the shoes: re-shows the pickup, stops the bar and hides the shoe effects of the
	/// selected character.
	/// </summary>
	void waitForSuperShosePowerOff(){
		SuperShoseObject.SetActive (true);
		ShosePowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfShose");
		PlayerMove_V_2.jumpSpeed = 5.05f;
		PlayerMove_V_2.isSuperShosePowerOn = false;
		SuperShose_Right [selectedPlayer].SetActive (false);
		SuperShose_Left [selectedPlayer].SetActive (false);
	}

	void DisplayPowerOfShose(){
		if (ShoseIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorShose = ShoseIndicatorScale.localScale;
		// Same step rule as the magnet bar, using the shoe width and duration.
		tempVectorShose.x -= (StartShoseScale.x / timeIntervalOfSuperShosepower)*0.08f;
		ShoseIndicatorScale.localScale = tempVectorShose;
	}



	/* *****************************  SURF POWER   *******************************************/ 
	//SurfPower
	public void setOffSurfPower(){
		CancelInvoke ("DisplayPowerOfSurf");
		CancelInvoke ("waitForSurfPowerOff");
		SurfObject.SetActive (false);
		// The speed bonus applies only when the one-second window has closed; two pickups 0.5 s
		// apart add speed once.
		if (surferTime <= 0f) {
			surferTime = 1f;
			PlayerMove_V_2.speed += 1f;
		}
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		rendomValueForSurfPosition = Random.Range (0, 11);
		SurfObject.transform.parent = SurfPositionLists [rendomValueForSurfPosition].transform;
		SurfObject.transform.localPosition = Vector3.zero;
		SurfChieldOfPlayer [selectedPlayer].SetActive (true);
		PlayerMove_V_2.isSurfPowerOn = true;
		PlayerMove_V_2.SurfBoard_Collected_Counter++;
		SurfPowerIndicatorObjs.SetActive(true);
		SurfIndicatorScale.localScale = StartSurfScale;
		InvokeRepeating ("DisplayPowerOfSurf", 0f, 0.08f);
		Invoke ("waitForSurfPowerOff", timeIntervalOfSurfpower);
	}


	void waitForSurfPowerOff(){
		// Removes one unit of speed each time a surf ends.
		PlayerMove_V_2.speed += -1f;
		SurfObject.SetActive (true);
		SurfPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfSurf");
		SurfChieldOfPlayer [selectedPlayer].SetActive (false);
		PlayerMove_V_2.isSurfPowerOn = false;
	}

	void DisplayPowerOfSurf(){
		if (SurfIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorSurf = SurfIndicatorScale.localScale;
		tempVectorSurf.x -= (StartSurfScale.x / timeIntervalOfSurfpower)*0.08f;
		SurfIndicatorScale.localScale = tempVectorSurf;
	}



	/* *****************************  CAPCOPTER POWER   *******************************************/ 
	//CapCopterPower
	public void setOffCapCopterPower(){
		CancelInvoke ("DisplayPowerOfCap");
		CancelInvoke ("waitForCapCopterPowerOff");
		CapCopterObject.SetActive (false);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		rendomValueForCapCopterPosition = Random.Range (0, 11);
		CapCopterObject.transform.parent = CapCopterPositionLists [rendomValueForCapCopterPosition].transform;
		CapCopterObject.transform.localPosition = Vector3.zero;
		Set_IsKinemetic_OfUpperCilling_OFF_AtFlyingTime ();
		CapCopterChieldOfPlayer.SetActive (true);
		PlayerMove_V_2.isFlyPowerOn = true;
		// Near-zero gravity plus an upward moveDirection of 4 lifts the player and keeps it
		// airborne.
		PlayerMove_V_2.gravity = 0.01f;
		PlayerMove_V_2.moveDirection.y = 4f;
		PlayerMove_V_2.CapCopter_Collected_Counter++;
		PlayerMove_V_2.isMegnetPowerOn = true;
		CapPowerIndicatorObjs.SetActive(true);
		CapIndicatorScale.localScale = StartCapScale;
		InvokeRepeating ("DisplayPowerOfCap", 0f, 0.08f);
		Invoke ("waitForCapCopterPowerOff", timeIntervalOfCapCopterpower);
	}


	/// <summary>
	/// Ends flight: restores gravity 17 and kinematic ceilings, and clears isMegnetPowerOn even if
	/// a magnet timer is still running.
	/// </summary>
	void waitForCapCopterPowerOff(){
		CapCopterObject.SetActive (true);
		CapPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfCap");
		Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime ();
		CapCopterChieldOfPlayer.SetActive (false);
		PlayerMove_V_2.isFlyPowerOn = false;
		PlayerMove_V_2.gravity = 17f;
		PlayerMove_V_2.isMegnetPowerOn = false;
	}

	void DisplayPowerOfCap(){
		if (CapIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorCap = CapIndicatorScale.localScale;
		// Same step rule as the magnet bar, using the cap copter width and duration.
		tempVectorCap.x -= (StartCapScale.x / timeIntervalOfCapCopterpower)*0.08f;
		CapIndicatorScale.localScale = tempVectorCap;
	}


	/* ****************   KINEMETIC TRUE When Cap Copter is not activated otherwise false   ************/
	public void Set_IsKinemetic_OfUpperCilling_OFF_AtFlyingTime(){
		// Loops over every ceiling rigidbody; with an empty list, nothing changes.
		i_colliderCounter = 0;
		while(i_colliderCounter<UpperCillingColliderList.Count){
			UpperCillingColliderList [i_colliderCounter].isKinematic = false;
			i_colliderCounter++;
		}
	}

	public void Set_IsKinemetic_OfUpperCilling_ON_AtFlyingTime(){
		i_colliderCounter = 0;
		while(i_colliderCounter<UpperCillingColliderList.Count){
			UpperCillingColliderList [i_colliderCounter].isKinematic = true;
			i_colliderCounter++;
		}
	}

	/* *****************************  D2x POWER   *******************************************/ 
	//2xMultiplier
	public void setOff2xMultiplierPower(){
		CancelInvoke ("DisplayPowerOfD2x");
		CancelInvoke ("waitForMultiplierPowerOff");
		ScoreMultiplierObject.SetActive (false);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		Invoke("setoffPowerPickUpEffect",0.7f);
		rendomValueForScoreMultiplierPosition = Random.Range (0, 11);
		ScoreMultiplierObject.transform.parent = ScoreMultiplierPositionLists [rendomValueForScoreMultiplierPosition].transform;
		ScoreMultiplierObject.transform.localPosition = Vector3.zero;
		// Each pickup doubles the shared multiplier; starting from 1, the text becomes "2x".
		PlayerMove_V_2.ScoreMultiplierVariable2x *= 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
		PlayerMove_V_2.ScoreMultiplier_Collected_Counter++;
		D2xIndicatorScale.localScale = StartD2xScale;
		D2xPowerIndicatorObjs.SetActive(true);
		InvokeRepeating ("DisplayPowerOfD2x", 0f, 0.08f);
		Invoke ("waitForMultiplierPowerOff",timeIntervalOf2xMultiplierpower);
	}


	/// <summary>
	/// Ends the multiplier by halving it, undoing one doubling, and refreshes the text.
	/// </summary>
	void waitForMultiplierPowerOff(){
		ScoreMultiplierObject.SetActive (true);
		D2xPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfD2x");
		PlayerMove_V_2.ScoreMultiplierVariable2x /= 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
	}

	void DisplayPowerOfD2x(){
		if (D2xIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorD2x = D2xIndicatorScale.localScale;
		// Same step rule as the magnet bar, using the multiplier width and duration.
		tempVectorD2x.x -= (StartD2xScale.x / timeIntervalOf2xMultiplierpower) * 0.08f;
		D2xIndicatorScale.localScale = tempVectorD2x;
	}

	//CoinBagPower
	public void CoinBagPoweCounter(){
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		rendomValueForCoinMultiplierPosition = Random.Range (0, 3);
		CoinBagObject.transform.parent = CoinBagPositionLists [rendomValueForCoinMultiplierPosition].transform;
		CoinBagObject.transform.localPosition = Vector3.zero;
		PlayerMove_V_2.CoinBag_Collected_Counter++;
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
	}


	/********************************COPY OF THE ORIGINAL ONES *******************************/
	//MegnetPower
	public void setOffMegnetPowerCOPY(){
		// Cancels both COPY and regular magnet timers, so this pickup takes over any running
		// magnet countdown.
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		CancelInvoke ("waitForMegnetPowerOffCOPY");
		CancelInvoke ("DisplayPowerOfMegnet");
		CancelInvoke ("waitForMegnetPowerOff");
		rendomValueForMegnetPosition = Random.Range (0, 10);
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		// The copy pickup is hidden but, unlike MegnetObject, is not moved, and its end method
		// does not show it again.
		MegnetPowerCopyObject.SetActive (false);
		MegnetInHandOfPlayer [selectedPlayer].SetActive (true);
		PlayerMove_V_2.Megnet_Collected_Counter++;
		MegnetPowerIndicatorObjs.SetActive(true);
		MegnetPowerIndicatorScale.localScale = StartMegnetScale;
		InvokeRepeating ("DisplayPowerOfMegnetCOPY", 0f, 0.08f);
		Invoke ("waitForMegnetPowerOffCOPY",timeIntervalOfMegnetpower);
	}


	/// <summary>
	/// Ends a copy magnet: hides the bar and in-hand magnet and stops both bar tickers.
	/// </summary>
	void waitForMegnetPowerOffCOPY(){
		MegnetPowerIndicatorObjs.SetActive(false);
		MegnetInHandOfPlayer [selectedPlayer].SetActive (false);
		CancelInvoke ("DisplayPowerOfMegnetCOPY");
		CancelInvoke ("DisplayPowerOfMegnet");
		if (!PlayerMove_V_2.isFlyPowerOn) {
			PlayerMove_V_2.isMegnetPowerOn = false;
		}
	}

	void DisplayPowerOfMegnetCOPY(){
		if (MegnetPowerIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorMegnet = MegnetPowerIndicatorScale.localScale;
		tempVectorMegnet.x -= (StartMegnetScale.x / timeIntervalOfMegnetpower)*0.08f;
		MegnetPowerIndicatorScale.localScale = tempVectorMegnet;
	}


	//SurfPower
	public void setOffSurfPowerCOPY(){
		CancelInvoke ("DisplayPowerOfSurfCOPY");
		CancelInvoke ("waitForSurfPowerOffCOPY");
		CancelInvoke ("DisplayPowerOfSurf");
		CancelInvoke ("waitForSurfPowerOff");
		SurfBoardPowerCopyObject.SetActive (false);
		// Speed is also skipped when a surf is already running, so a copy taken during a regular
		// surf does not add speed a second time.
		if (surferTime <= 0f && !PlayerMove_V_2.isSurfPowerOn) {
			surferTime = 1f;
			PlayerMove_V_2.speed += 1f;
		}
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		SurfChieldOfPlayer [selectedPlayer].SetActive (true);
		PlayerMove_V_2.isSurfPowerOn = true;
		PlayerMove_V_2.SurfBoard_Collected_Counter++;
		SurfPowerIndicatorObjs.SetActive(true);
		SurfIndicatorScale.localScale = StartSurfScale;
		InvokeRepeating ("DisplayPowerOfSurfCOPY", 0f, 0.08f);
		Invoke ("waitForSurfPowerOffCOPY", timeIntervalOfSurfpower);
	}


	/// <summary>
	/// Ends a copy surf: removes one unit of speed and hides the board and bar.
	/// </summary>
	void waitForSurfPowerOffCOPY(){
		PlayerMove_V_2.speed += -1f;
		SurfPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfSurf");
		CancelInvoke ("DisplayPowerOfSurfCOPY");
		SurfChieldOfPlayer [selectedPlayer].SetActive (false);
		PlayerMove_V_2.isSurfPowerOn = false;
	}

	void DisplayPowerOfSurfCOPY(){
		if (SurfIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorSurf = SurfIndicatorScale.localScale;
		tempVectorSurf.x -= (StartSurfScale.x / timeIntervalOfSurfpower)*0.08f;
		SurfIndicatorScale.localScale = tempVectorSurf;
	}

	//2xMultiplier
	public void setOff2xMultiplierPowerCOPY(){
		CancelInvoke ("DisplayPowerOfD2x");
		CancelInvoke ("waitForMultiplierPowerOff");
		CancelInvoke ("DisplayPowerOfD2xCOPY");
		CancelInvoke ("waitForMultiplierPowerOffCOPY");
		AudioSource.PlayClipAtPoint (PowerPickUpAudio, mainCameraPosition.position, 1f);
		PowerPickUpEffect.SetActive (true);
		Invoke("setoffPowerPickUpEffect",0.7f);
		D2XPowerCopyObject.SetActive (false);
		// A visible bar means a multiplier is already running, so the doubling is skipped; a value
		// of 2 stays 2, and the single end call halves it back to 1.
		if (!D2xPowerIndicatorObjs.activeSelf)
			PlayerMove_V_2.ScoreMultiplierVariable2x *= 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
		PlayerMove_V_2.ScoreMultiplier_Collected_Counter++;
		D2xIndicatorScale.localScale = StartD2xScale;
		D2xPowerIndicatorObjs.SetActive(true);
		InvokeRepeating ("DisplayPowerOfD2xCOPY", 0f, 0.08f);
		Invoke ("waitForMultiplierPowerOffCOPY",timeIntervalOf2xMultiplierpower);
	}


	/// <summary>
	/// Ends a copy multiplier by halving the shared value once and refreshing the text.
	/// </summary>
	void waitForMultiplierPowerOffCOPY(){
		D2xPowerIndicatorObjs.SetActive(false);
		CancelInvoke ("DisplayPowerOfD2x");
		CancelInvoke ("DisplayPowerOfD2xCOPY");
		PlayerMove_V_2.ScoreMultiplierVariable2x /= 2;
		MultiplierTextIndicator.text = "" + PlayerMove_V_2.ScoreMultiplierVariable2x + "x";
	}

	void DisplayPowerOfD2xCOPY(){
		if (D2xIndicatorScale.localScale.x < 0f) {
			return;
		}
		tempVectorD2x = D2xIndicatorScale.localScale;
		// Same step rule as DisplayPowerOfD2x, updating the same bar.
		tempVectorD2x.x -= (StartD2xScale.x / timeIntervalOf2xMultiplierpower)*0.08f;
		D2xIndicatorScale.localScale = tempVectorD2x;
	}
}
