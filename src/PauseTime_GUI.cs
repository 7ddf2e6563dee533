/*
 * Runs the menus, pause flow, character and upgrade shops, and mission display of a lane-running
 * game from one MonoBehaviour that switches screens by moving a single camera between fixed anchor
 * transforms. Awake writes default progress through the Prefs wrapper on the first launch, and
 * Start reads those values back to build the main screen, the upgrade bars and costs, and the
 * three goals of the current mission set. Update then casts a ray for each mouse release and
 * dispatches on the static CurrentScreenNumber: 0 main, 1 gameplay, 2 pause, 3 settings, 4
 * character, 5 shop, 6 missions, 7 game over, 8 help. Input is gated by
 * StoreKitEventListener.isGuiEnable, which is cleared before pauses and game resets and set again
 * by delayed Invoke calls. Pausing checks PlayerMove_V_2 counters against the stored mission
 * targets and saves completion flags. Resuming runs a countdown that restores the time scale.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// All persistent numbers go through Prefs, whose GetInt returns success and hands the value back
/// through an out parameter; each read in this class skips its work when that call returns false.
/// </summary>
public class PauseTime_GUI : MonoBehaviour {
#region Member Variables
	/// <summary>
	/// Leaderboard cooldown in seconds. Update counts it down to zero, and each leaderboard open
	/// sets it to 3, so taps within three seconds of an open are ignored.
	/// </summary>
	private float leaderboardTime = 0;
	/// <summary>
	/// Same cooldown scheme as leaderboardTime, applied to the rate button on the game over screen.
	/// </summary>
	private float rateTime = 0; 
	/// <summary>
	/// 1-based index of the character currently shown on the character screen, used as
	/// PlayerList[PlayerNumber-1]. It is static, so it keeps its value when this component is
	/// created again.
	/// </summary>
	public static int PlayerNumber=1;
	/// <summary>
	/// 1-based character chosen for play. It is loaded from "PlayerSelected" in Start and picks
	/// AllPlayerTexturesList[currentSelectedPlayer-1] for the player material.
	/// </summary>
	public static int currentSelectedPlayer=1;
	/// <summary>
	/// Static sound state. Start turns it into AudioListener.volume 1 or 0 and shows the matching
	/// button, and the settings screen flips it.
	/// </summary>
	public static bool isSoundOn=true;
	/// <summary>
	/// Shown when a purchase is refused for lack of coins; each refusal first moves it to a fixed
	/// world position on the screen that was tapped.
	/// </summary>
	public GameObject notEnoughCoinsTextIndicator;

	/// <summary>
	/// Polled each frame by PaswordGetting while isKeyBoardOpen is true.
	/// </summary>
	TouchScreenKeyboard TouchScreen_BoardObj;
	string playerName;
	bool isKeyBoardOpen;

	//for backdor button
	string myCode="1024 @";
	/// <summary>
	/// Step reached in the eight-click sequence checked by checkCombinationforActivation; it runs
	/// from 0 to 7 and goes back to 0 on a miss or on completion.
	/// </summary>
	int combinationVariable=0;
	/// <summary>
	/// Set to true only when the last step of the click sequence matches.
	/// </summary>
	bool isCombinatioUnlocked=false;
	/// <summary>
	/// Cleared by the first wrong click in the sequence. After that, checkCombinationforActivation
	/// does nothing until Awake runs again.
	/// </summary>
	bool chanceForBackDoor=true;
	public GameObject BackDoorButton;
	/// <summary>
	/// Opaque dark grey built in Awake and written onto a button's material when it is pressed.
	/// </summary>
	Color tempButtonMaincolor;


	public GameObject backButtonAtSettingScreen;

	public AudioSource PlayeFootAudioSource;

	//notice
	public GameObject byeIaddButton;
	public TextMesh ByeIaddStatusText;
	public GameObject inappPurchaseBg;
	public GameObject inappPurchaseRound;
	/// <summary>
	/// Level load operation whose progress, from 0 to 1, drives the bar in progressBarupdation.
	/// </summary>
	public AsyncOperation  asyncLoadLevelobj;
	public GameObject ProgerssBarObjects;
	public Transform ProgerssBarPivot;
	/// <summary>
	/// Scale of the progress bar pivot, captured in Awake before anything changes it.
	/// </summary>
	Vector3 startScaleofProgressBar;
	public TextMesh TipsText;
	int randomNumberForTip;
	Vector3 tempProgressvector;

	/// <summary>
	/// Shared scratch targets for Prefs.GetInt. Every method reuses them, so a value only holds
	/// right after the GetInt that filled it.
	/// </summary>
	int intPrefsVal,intPrefsVal_1,intPrefsVal_2;

	Color tempColor;

	public GameObject SoundOnButtonTextureGameobject;
	public GameObject SoundOffButtonTextureGameobject;
	public TextMesh SoundStateText;
	/// <summary>
	/// Screen the dispatcher in Update acts on. It is static and written by every screen change in
	/// this class and by the public back methods.
	/// </summary>
	public static int CurrentScreenNumber;

	public Camera cam;
	/// <summary>
	/// Name of the collider hit by the last mouse release. It is read by both the screen dispatch
	/// and the click-sequence check.
	/// </summary>
	string MouseClickObjectName;

	public TextMesh RunHighScoreAtMainScreen;


	/// <summary>
	/// Camera anchors; each screen change copies one anchor's position onto cam.
	/// </summary>
	public Transform SecCameraAtGamePlayScreenPosition;
	public Transform SecCameraAtMainScreenPosition;
	public Transform SecCameraAtPauseScreenPosition;
	public Transform SecCameraAtSettingScreenPosition;
	public Transform SecCameraAtMeScreenPosition;
	public Transform SecCameraAtShopScreenPosition;
	public Transform SecCameraAtMissionScreenPosition;
	public Transform SecCameraAtHelpScreenPosition;


	public PlayerMove_V_2 playerMoveScript;

	public TapToStart TapToStartScriptObject;

	public GameObject SelectPreviousPlayeButtonGameobject;
	public GameObject SelectNextPlayeButtonGameobject;
	public TextMesh PlayerNo;
	public Material MainPlayerMaterial;
	public TextMesh isPlayerSelectedText;

	public GameObject ObjectOfPlayer_1_4;
	public GameObject ObjectOfPlayer_2;
	public GameObject ObjectOfPlayer_3;
	public GameObject ObjectHeadPhone_1;


	public GameObject GameOverPlayerObjectOfPlayer_1_4;
	public GameObject GameOverPlayerObjectOfPlayer_2;
	public GameObject GameOverPlayerObjectOfPlayer_3;
	public GameObject GameOverPlayerObjectHeadPhone_1;


	/// <summary>
	/// Character models indexed by PlayerNumber-1; only the shown one is active.
	/// </summary>
	public List<GameObject> PlayerList = new List<GameObject>();
	/// <summary>
	/// Buy buttons for characters 2 to 5 only, so character n uses index n-2. For example,
	/// character 3's button is index 1.
	/// </summary>
	public List<GameObject> PlayerListByeValueButton = new List<GameObject>();
	/// <summary>
	/// Display names, indexed like PlayerList.
	/// </summary>
	public List<string> PlayerNameList = new List<string>();

	/// <summary>
	/// Skins for the shared player material, indexed by currentSelectedPlayer-1.
	/// </summary>
	public List<Texture> AllPlayerTexturesList = new List<Texture>();

	public TextMesh TotalCoinAvailableAtMEScreen;
	public TextMesh TotalCoinAvailableAtShopScreen;


	/// <summary>
	/// Original colour of the previous-character arrow, captured in Start. It is written back when
	/// an arrow is hidden, so the dark press tint does not stay on it.
	/// </summary>
	Color GeneralColor;


	public GameObject PauseButton;
	public GameObject textOfSecondsGameObject;
	public TextMesh textOfSecondsText;
	/// <summary>
	/// Countdown value for SecoundCountAfterPause; ResumeTheGame sets it to 3.
	/// </summary>
	public int sceCounter=2;
	/// <summary>
	/// Countdown used by Update after a resume. It starts at 4, and its whole-number part is shown
	/// until it drops to 1 or below.
	/// </summary>
	float CustomSecs=4.0f;

	public GameObject BuyButtonOfCapCopter;
	public GameObject BuyButtonOfMagnet;
	public GameObject BuyButtonOfSuperShoes;
	public GameObject BuyButtonOfSurfBoard;
	public GameObject BuyButtonOfDoubleRun;

	public TextMesh buyValueTextOfCapCopter;
	public TextMesh buyValueTextOfMagnet;
	public TextMesh buyValueTextOfSuperShoes;
	public TextMesh buyValueTextOfSurfBoard;
	public TextMesh buyValueTextOfDoubleRun;

	/// <summary>
	/// Upgrade bar segments for each power, indexed by the stored upgrade count from 0 to 3; four
	/// purchases fill a bar.
	/// </summary>
	public List<GameObject> List_Of_CapCopter_Upgradebar = new List<GameObject>();
	public List<GameObject> List_Of_Magnet_Upgradebar = new List<GameObject>();
	public List<GameObject> List_Of_SuperShoes_Upgradebar = new List<GameObject>();
	public List<GameObject> List_Of_SurfBoard_Upgradebar = new List<GameObject>();
	public List<GameObject> List_Of_DoubleRun_Upgradebar = new List<GameObject>();

	public Transform SelectedTebIndicatorObject;
	public GameObject UpgradeTabObjects;
	public GameObject StoreTabObjects;

	/// <summary>
	/// Set when the shop is reached from the game over screen. Leaving the shop then resets the
	/// whole game instead of returning to the main screen.
	/// </summary>
	public bool isGameOver;

	//Mission
	public TextMesh Mission_1_Text;
	public TextMesh Mission_2_Text;
	public TextMesh Mission_3_Text;
	public TextMesh Mission_1_P_Text;
	public TextMesh Mission_2_P_Text;
	public TextMesh Mission_3_P_Text;

	public GameObject Mission_1_Compltion_indicatior;
	public GameObject Mission_2_Compltion_indicatior;
	public GameObject Mission_3_Compltion_indicatior;
	public GameObject Mission_1_P_Compltion_indicatior;
	public GameObject Mission_2_P_Compltion_indicatior;
	public GameObject Mission_3_P_Compltion_indicatior;
	public TextMesh Mission_NextReward_Text;
	public TextMesh Mission_NextReward_P_Text;

	public TextMesh ScoreMultiplierTextAtPlayArea;
	public TextMesh MissionSetNumberIndicatorText;
	public GameObject AllMissionCompletedGameObject;
	public GameObject AllMissionCompletedAtPauseScreenGameObject;

	//Static Veriables
	public static bool IsInitCompleted;
	/// <summary>
	/// While true, Update runs the resume countdown each frame.
	/// </summary>
	bool isPausedCounterStart=false;
	/// <summary>
	/// Guards MissionComplitionEffectAtPauseTime so the score multiplier rises at most once after
	/// each Start.
	/// </summary>
	bool isMissionRewardGiven=false;

	//BuyItemManager
	public GameObject TranprentBG;
	public ExitPopManager EPM;

#endregion


#region Inbuild Mono
	void Awake(){
		// The render resolution is fixed at 600 wide and the height keeps the screen's aspect
		// ratio. For example, a 1080×1920 screen gives 600×1920/1080 = 1066.67, which rounds to
		// 1067.
		int width = 600;
		int height = Mathf.RoundToInt((width*(float)Screen.height)/Screen.width);
		Screen.SetResolution(width, height, true);

		// Prefs must be initialised before any Prefs read or write below.
		Prefs.Init();
		isPausedCounterStart=false;
		isKeyBoardOpen=false;
		// Overwrites the field initializer; this is the string that PaswordGetting compares typed
		// text against.
		myCode="Alex Moreno 1024 @";
		combinationVariable=0;
		isCombinatioUnlocked=false;
		chanceForBackDoor=true;
		// The hidden button stays off until the full click sequence completes.
		BackDoorButton.SetActive(false);
		notEnoughCoinsTextIndicator.SetActive(false);
		// Records the bar's starting scale before any load progress changes it.
		startScaleofProgressBar=ProgerssBarPivot.localScale;

		//this code is for Default setting
		if (!PlayerPrefs.HasKey ("IsFirstTime")) {
			Prefs.SetInt("IsFirstTime",0);
			Prefs.Save();
		}
		if(Prefs.GetInt("IsFirstTime",out intPrefsVal)){			
			if(intPrefsVal==0){

				// Characters 2 to 5 start locked; character 1 has no lock key and is always
				// available.
				Prefs.SetInt("isUnlockedPlaye_2",0);
				Prefs.SetInt("isUnlockedPlaye_3",0);
				Prefs.SetInt("isUnlockedPlaye_4",0);
				Prefs.SetInt("isUnlockedPlaye_5",0);

				Prefs.SetInt("PlayerSelected",1);

				Prefs.SetInt("TotalRun",0);
				// A new profile starts with 1000 coins.
				Prefs.SetInt("TotalCoins",1000);

				// Upgrade counts run from 0 to 4; Start and the shop light that many bar segments.
				Prefs.SetInt("UpgradeCounterCapCounter",0);
				Prefs.SetInt("UpgradeCounterMagnet",0);
				Prefs.SetInt("UpgradeCounterSuperShoes",0);
				Prefs.SetInt("UpgradeCounterSurfBoard",0);
				Prefs.SetInt("UpgradeCounterDoubleRun",0);

				// Every upgrade starts at 2500 and doubles after each purchase: 2500, 5000, 10000,
				// 20000.
				Prefs.SetInt("CurrentValueOfCapCopterUpgrade",2500);
				Prefs.SetInt("CurrentValueOfMagnetUpgrade",2500);
				Prefs.SetInt("CurrentValueOfSuperShoesUpgrade",2500);
				Prefs.SetInt("CurrentValueOfSurfBoardUpgrade",2500);
				Prefs.SetInt("CurrentValueOfDoubleRunUpgrade",2500);
				//main mission 
				Prefs.SetInt("CurrentMissionSetNo",1);
				// The score multiplier doubles as the mission set number: set n is active while
				// the multiplier is n, and Start picks missions from it.
				Prefs.SetInt("CurrentScoreMultiplier",1);

				// Mission targets. Start overwrites most of them with the fixed values of the
				// active set before any pause reads them.
				Prefs.SetInt("Collect_Megnet_Counter",2);
				Prefs.SetInt("Collect_SurfBoard_Counter",2);
				Prefs.SetInt("Collect_SuperShoes_Counter",2);
				Prefs.SetInt("Collect_CapCopter_Counter",2);
				Prefs.SetInt("Collect_ScoreMultiplier_Counter",2);

				Prefs.SetInt("Jump_Left_Counter",50);
				Prefs.SetInt("Jump_Middle_Counter",50);
				Prefs.SetInt("Jump_Right_Counter",50);

				Prefs.SetInt("Sweep_Left_Counter",50);
				Prefs.SetInt("Sweep_Middle_Counter",50);
				Prefs.SetInt("Sweep_Right_Counter",50);

				Prefs.SetInt("Distance_OneRun_Counter",1000);
				Prefs.SetInt("CoinCollection_OneRun_Counter",300);

				Prefs.SetInt("Coin_highScore",0);
				Prefs.SetInt("Run_highScore",0);

				// Per-mission completion flags; 1 means done. PauseTheGame sets them and the
				// indicator methods read them.
				Prefs.SetInt("Mission_1_Completion",0);
				Prefs.SetInt("Mission_2_Completion",0);
				Prefs.SetInt("Mission_3_Completion",0);

				// Special object state, restored elsewhere and saved back from
				// SpecialObjectManager when leaving to home.
				Prefs.SetInt("SpecialPowerListNumber",1);
				Prefs.SetInt("SpecialPowerObjCounter",0);

				Prefs.SetInt("DistanceFector",500);
				Prefs.SetInt("BonusCoinBunch",200);

				//inapp purches (when done store 1 here);
				Prefs.SetInt("IsI-adRemoved",0);

				// Marks defaults as written and saves, so later launches skip this block.
				Prefs.SetInt("IsFirstTime",1);
				Prefs.Save();
			}
		}

		// 53/255 in each channel gives a dark grey at full opacity.
		tempButtonMaincolor.r=53.0f/255.0f;
		tempButtonMaincolor.g=53.0f/255.0f;
		tempButtonMaincolor.b=53.0f/255.0f;
		tempButtonMaincolor.a=1.0f;

	}


	/// <summary>
	/// Re-enables input half a second after Start. Update's press tint and release dispatch both
	/// require this flag.
	/// </summary>
	void MakeOnGuiAfterSomeMoments(){
		StoreKitEventListener.isGuiEnable=true;
	}

	void Start () {

		// The settings back button only appears when settings is opened from the pause screen.
		backButtonAtSettingScreen.SetActive(false);

		// Restores normal speed, because a reset can arrive while the pause time scale of 0.00001
		// is still in effect.
		Time.timeScale=1;
		Invoke("MakeOnGuiAfterSomeMoments",0.5f);


		PauseButton.SetActive(true);

		// Taken before any press tint can change the material colour.
		GeneralColor=SelectPreviousPlayeButtonGameobject.renderer.material.color;

		// Every start or reset begins with a run score of 0, the camera on the main screen, and
		// screen 0.
		PlayerMove_V_2.scoreOfRun=0;
		cam.transform.position=SecCameraAtMainScreenPosition.position;
		sceCounter=2;
		CurrentScreenNumber=0;
		isGameOver=false;

		//inapp
		if(Prefs.GetInt("IsI-adRemoved",out intPrefsVal)){
			if(intPrefsVal==1){
				byeIaddButton.SetActive(false);
				ByeIaddStatusText.text="<color=cyan>Purchased.</color>";
			}

		}




		if(isSoundOn){
			SoundOnButtonTextureGameobject.SetActive(true);
			SoundOffButtonTextureGameobject.SetActive(false);
			AudioListener.volume=1;
		}else{
			SoundOnButtonTextureGameobject.SetActive(false);
			SoundOffButtonTextureGameobject.SetActive(true);
			AudioListener.volume=0;
		}

		// Main Mession Section
		if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
			// Shows the stored best run score on the main screen.
			RunHighScoreAtMainScreen.text = "<color=white>" + intPrefsVal +"</color>";
		}
		if(Prefs.GetInt("PlayerSelected",out intPrefsVal)){
			currentSelectedPlayer=intPrefsVal;
		}


		// The same balance is shown on both the character and shop screens, and every purchase
		// updates both labels.
		if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
			TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
			TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
		}

		// Shows the model for the current PlayerNumber and hides the arrow that would leave the
		// range. For example, 1 hides the previous arrow and 5 hides the next arrow; a value
		// outside 1 to 5 shows no model.
		switch(PlayerNumber){
		case 1:
			PlayerList[PlayerNumber-1].SetActive(true);
			SelectPreviousPlayeButtonGameobject.SetActive(false);
			break;
		case 2:
			PlayerList[PlayerNumber-1].SetActive(true);
			break;
		case 3:
			PlayerList[PlayerNumber-1].SetActive(true);
			break;
		case 4:
			PlayerList[PlayerNumber-1].SetActive(true);
			break;
		case 5:
			PlayerList[PlayerNumber-1].SetActive(true);
			SelectNextPlayeButtonGameobject.SetActive(false);
			break;
		}


		// The selected skin goes onto the shared material whatever character is being browsed.
		MainPlayerMaterial.mainTexture=AllPlayerTexturesList[currentSelectedPlayer-1];
		// The label text is also used as state: the select click later acts only when it reads
		// exactly "select".
		if(PlayerNumber==currentSelectedPlayer){
			isPlayerSelectedText.text="<color=cyan>selected</color>";
		}else{
			isPlayerSelectedText.text="select";
		}

		//upgrade bar Indicator

		if(Prefs.GetInt("UpgradeCounterCapCounter",out intPrefsVal)){
			// At four upgrades the bar is full and the buy button is removed.
			if(intPrefsVal==4){
				BuyButtonOfCapCopter.SetActive(false);
			}
			// Lights one segment per owned upgrade. For example, a count of 2 activates segments 0
			// and 1.
			for(int i=0;i<intPrefsVal;i++){
				List_Of_CapCopter_Upgradebar[i].SetActive(true);
			}
		}

		if(Prefs.GetInt("UpgradeCounterMagnet",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfMagnet.SetActive(false);
			}
			for(int i=0;i<intPrefsVal;i++){
				List_Of_Magnet_Upgradebar[i].SetActive(true);
			}
		}

		if(Prefs.GetInt("UpgradeCounterSuperShoes",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfSuperShoes.SetActive(false);
			}
			for(int i=0;i<intPrefsVal;i++){
				List_Of_SuperShoes_Upgradebar[i].SetActive(true);
			}
		}

		if(Prefs.GetInt("UpgradeCounterSurfBoard",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfSurfBoard.SetActive(false);
			}
			for(int i=0;i<intPrefsVal;i++){
				List_Of_SurfBoard_Upgradebar[i].SetActive(true);
			}
		}

		if(Prefs.GetInt("UpgradeCounterDoubleRun",out intPrefsVal)){
			if(intPrefsVal==4){
				BuyButtonOfDoubleRun.SetActive(false);
			}
			for(int i=0;i<intPrefsVal;i++){
				List_Of_DoubleRun_Upgradebar[i].SetActive(true);
			}
		}


		//each upgrade cost Indicator

		if(Prefs.GetInt("CurrentValueOfCapCopterUpgrade",out intPrefsVal)){
			buyValueTextOfCapCopter.text=""+intPrefsVal;
		}

		if(Prefs.GetInt("CurrentValueOfMagnetUpgrade",out intPrefsVal)){
			buyValueTextOfMagnet.text=""+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfSuperShoesUpgrade",out intPrefsVal)){
			buyValueTextOfSuperShoes.text=""+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfSurfBoardUpgrade",out intPrefsVal)){
			buyValueTextOfSurfBoard.text=""+intPrefsVal;
		}
		if(Prefs.GetInt("CurrentValueOfDoubleRunUpgrade",out intPrefsVal)){
			buyValueTextOfDoubleRun.text=""+intPrefsVal;
		}


		if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal)){
			// The multiplier is shown in play, for example "3x", and copied into PlayerMove_V_2 so
			// the run uses it.
			ScoreMultiplierTextAtPlayArea.text=""+intPrefsVal+"x";


			PlayerMove_V_2.ScoreMultiplierVariable2x=intPrefsVal;
			// Cleared so that completing all three missions during this session can raise the
			// multiplier once.
			isMissionRewardGiven=false;

			// There are 30 mission sets. The reward label shows the next multiplier, for example
			// "4x Score" while in set 3.
			if(intPrefsVal<=30){
				Mission_NextReward_Text.text=""+(intPrefsVal+1)+"x Score";
				Mission_NextReward_P_Text.text=""+(intPrefsVal+1)+"x Score";

				MissionSetNumberIndicatorText.text="<color=red>"+intPrefsVal+"</color>";
				// Each case writes the set's fixed targets into Prefs so PauseTheGame checks the
				// same numbers, fills both the mission screen and pause screen labels, refreshes
				// the completion ticks, and saves. The sets cycle every five through magnet /
				// right jump / distance, surfboard / left jump / coin high score, super shoes /
				// middle jump / middle sweep, cap copter / right sweep / one-run coins, and 2x /
				// left sweep / run high score.
				switch(intPrefsVal){
				case 1:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						// The stored value only decides whether the branch runs; it is replaced by
						// this set's fixed target.
						intPrefsVal_1=1;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnet.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnet.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=50;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in right.";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in right.";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					// Shows a tick for each mission already flagged complete in this set.
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 2:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoard.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoard.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=55;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					// This goal uses the stored coin high score itself as the target, so nothing
					// is written back.
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 3:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShoes.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShoes.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=65;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle.";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle.";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=60;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle.";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle.";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 4:
					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopter.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopter.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=60;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=300;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 5:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=60;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					// The target is the current best run score, read live; PauseTheGame requires a
					// run score strictly greater than it.
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;



				// The second round of the cycle uses the same missions with larger targets. For
				// example, the distance goal grows 1000, 30000, 50000, 90000, 150000, 250000
				// across sets 1, 6, 11, 16, 21 and 26.
				case 6:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						intPrefsVal_1=2;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=120;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" time in right";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" time in right";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=30000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;
				case 7:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=2;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=125;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 8:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=130;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=125;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 9:

					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopter.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopter.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=130;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=500;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 10:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=135;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;




				case 11:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=200;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in right";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=50000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;

				case 12:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=210;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" time in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" time in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 13:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=215;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=220;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 14:

					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=225;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=600;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 15:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=3;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=230;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;





				case 16:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						intPrefsVal_1=4;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=250;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in right";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=90000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;

				case 17:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=4;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=270;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 18:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=4;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=280;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=275;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 19:


					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=4;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=285;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=1000;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 20:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=4;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=290;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;



				case 21:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=300;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in right";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=150000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;

				case 22:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=310;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 23:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=325;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=340;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 24:

					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=350;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						// The one-run coin goal grows across the fourth-set slots: 300, 500, 600,
						// 1000, 1800, 2500 for sets 4, 9, 14, 19, 24 and 29.
						intPrefsVal_1=1800;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 25:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=360;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;




				case 26:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" Magnets.";
						Prefs.SetInt("Collect_Megnet_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=500;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in right";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in right";
						Prefs.SetInt("Jump_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=250000;
						Mission_3_Text.text="Run "+intPrefsVal_1+" Meters";
						Mission_3_P_Text.text="Run "+intPrefsVal_1+" Meters";
						Prefs.SetInt("Distance_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;

				case 27:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SurfBoards.";
						Prefs.SetInt("Collect_SurfBoard_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=550;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in Left";
						Prefs.SetInt("Jump_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Coin Highscore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 28:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" SuperShose.";
						Prefs.SetInt("Collect_SuperShoes_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=510;
						Mission_2_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Mission_2_P_Text.text="Jump "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Jump_Middle_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal_1)){
						intPrefsVal_1=505;
						Mission_3_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Mission_3_P_Text.text="Sweep "+intPrefsVal_1+" times in middle";
						Prefs.SetInt("Sweep_Middle_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;


				case 29:


					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" CapCopters.";
						Prefs.SetInt("Collect_CapCopter_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal_1)){
						intPrefsVal_1=520;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Right.";
						Prefs.SetInt("Sweep_Right_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal_1)){
						intPrefsVal_1=2500;
						Mission_3_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Mission_3_P_Text.text="Collect "+intPrefsVal_1+" Coins (one run).";
						Prefs.SetInt("CoinCollection_OneRun_Counter",intPrefsVal_1);
					}
					checkForAllMissionComplition();
					Prefs.Save();


					break;


				case 30:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal_1)){
						intPrefsVal_1=5;
						Mission_1_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Mission_1_P_Text.text="Collect "+intPrefsVal_1+" 2x (Run Duplex).";
						Prefs.SetInt("Collect_ScoreMultiplier_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal_1)){
						intPrefsVal_1=550;
						Mission_2_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Mission_2_P_Text.text="Sweep "+intPrefsVal_1+" times in Left.";
						Prefs.SetInt("Sweep_Left_Counter",intPrefsVal_1);
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal_1)){
						Mission_3_Text.text="Beat Run highScore:"+intPrefsVal_1;
						Mission_3_P_Text.text="Beat Run highScore:"+intPrefsVal_1;
					}
					checkForAllMissionComplition();
					Prefs.Save();
					break;
				}

			}else{
				// Past set 30 the mission screens show the all-completed banners instead of goals.
				AllMissionCompletedGameObject.SetActive(true);
				AllMissionCompletedAtPauseScreenGameObject.SetActive(true);
				Mission_NextReward_Text.text="<color=green>all Missions \n Complited!</color>";
			}
		}
	}

	/// <summary>
	/// Once the keyboard reports done without cancel, its text is compared exactly with myCode. A
	/// match adds 50000 to TotalCoins and saves. Polling stops after any completed entry, whether
	/// or not it matched.
	/// </summary>
	void PaswordGetting(){
		if(TouchScreen_BoardObj.done && !TouchScreen_BoardObj.wasCanceled){
			playerName=TouchScreen_BoardObj.text;
			if(myCode==playerName){
				if(Prefs.GetInt("TotalCoins",out intPrefsVal_1)){
					intPrefsVal_1+=50000;
					Prefs.SetInt("TotalCoins",intPrefsVal_1);
					Prefs.Save();
				}
			}

			isKeyBoardOpen=false;
		}
	}

	//back door button code
	void checkCombinationforActivation(){
		// Advances one step for each release on screens 0, 3, 4, 5 and 6 when the hit name matches
		// the expected button. The expected order is Shop, GoHome, Me, PlayerNext, GoHome,
		// Setting, Sound_On, GoHome. Any other name resets the step and ends all further attempts;
		// the eighth match shows BackDoorButton.
		if(chanceForBackDoor){
			switch(combinationVariable){
			case 0:
				if(MouseClickObjectName=="ShopButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 1:
				if(MouseClickObjectName=="GoHomeButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 2:
				if(MouseClickObjectName=="MeButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 3:
				if(MouseClickObjectName=="PlayerNextButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 4:
				if(MouseClickObjectName=="GoHomeButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 5:
				if(MouseClickObjectName=="SettingButton"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 6:
				if(MouseClickObjectName=="Sound_OnButtion"){
					combinationVariable++;
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			case 7:
				if(MouseClickObjectName=="GoHomeButton"){
					// The step resets here but chanceForBackDoor stays true, so the sequence can
					// be entered again.
					combinationVariable=0;
					isCombinatioUnlocked=true;
					BackDoorButton.SetActive(true);
				}else{
					combinationVariable=0;
					chanceForBackDoor=false;
				}
				break;
			}
		}
	}



	void Update () {
		// Both cooldowns lose the frame time and are clamped at zero so they never go negative.
		leaderboardTime-=Time.deltaTime;

		if(leaderboardTime < 0.0f){
			leaderboardTime = 0.0f;
		}		

		rateTime-=Time.deltaTime;
		
		if(rateTime < 0.0f){
			rateTime = 0.0f;
		}

		// While the keyboard is open, its result is checked every frame.
		if(isKeyBoardOpen){
			PaswordGetting();
		}


		if(isPausedCounterStart){
			// The pause time scale is 0.00001 and stays in effect during the countdown.
			// Time.deltaTime is scaled by it, so multiplying by 100000 recovers roughly real time:
			// a 1/60 s frame gives about 1.67e-7 × 100000 ≈ 0.0167. The count from 4 therefore
			// shows 3, 2, 1 and then "GO!", taking about four real seconds.
			CustomSecs-=Time.deltaTime*100000;
			if(CustomSecs<=0){
				// Reset to 4 so the next resume starts a full countdown. Time scale 1 and the
				// unmuted footsteps end the pause.
				CustomSecs=4.0f;
				isPausedCounterStart=false;
				PauseButton.SetActive(true);
				textOfSecondsGameObject.SetActive(false);
				Time.timeScale=1;

				//sfx on bg music(enemy)
				PlayeFootAudioSource.mute=false;
			}else if(CustomSecs<=1){
				textOfSecondsText.text="GO!";
			}else{
				textOfSecondsText.text=""+(int)CustomSecs;
			}
		}



		// On press, the hit button is darkened as feedback. This is skipped when the overlay is
		// up, during gameplay (screen 1), while input is disabled, or when the tap-to-start text
		// is hit.
		if(Input.GetMouseButtonDown(0)){

			if(TranprentBG.activeSelf){

			}else{
				RaycastHit blockHit;

				Ray ray=cam.ScreenPointToRay(Input.mousePosition);

				if(Physics.Raycast(ray,out blockHit)){
					if(CurrentScreenNumber!=1){


						if(StoreKitEventListener.isGuiEnable){						

							if(blockHit.collider.gameObject.name=="TapToStartText"){
								// Returning here ends Update for this frame, so a release in the
								// same frame is not handled.
								return;
							}else{
								// On the settings screen only the sound-on button is tinted; every
								// other screen tints whatever collider was hit.
								if(CurrentScreenNumber==3){
									if(blockHit.collider.gameObject.name=="Sound_OnButtion"){
										blockHit.collider.gameObject.renderer.material.color=tempButtonMaincolor;
									}
								}else{
									blockHit.collider.gameObject.renderer.material.color=tempButtonMaincolor;
								}
							}




						}
					}

				}	
			}




		}




		if(Input.GetMouseButtonUp(0)){
			if(TranprentBG.activeSelf){
			}else{

				RaycastHit blockHit;

				Ray ray=cam.ScreenPointToRay(Input.mousePosition);

				if(Physics.Raycast(ray,out blockHit)){

					// Recorded before the input gate, so the click-sequence check always sees the
					// latest release.
					MouseClickObjectName=blockHit.collider.gameObject.name;

					if(StoreKitEventListener.isGuiEnable){
						switch(CurrentScreenNumber){
						case 0:	//main Screen
								checkCombinationforActivation();

							// Opens the leaderboards at most once every three seconds.
							if(MouseClickObjectName=="LeaderboardButton"){
								if(leaderboardTime <= 0.0f){
									leaderboardTime = 3.0f;
									GLeaderboard.ShowAllLeaderboards();
								}
								
							}else if(MouseClickObjectName=="TapToStartText"){
								// Starts the run and switches the dispatcher to gameplay, where
								// only the pause button responds.
								TapToStartScriptObject.TapToStartMetod();
								CurrentScreenNumber=1;
							}else if(MouseClickObjectName=="SettingButton"){
								cam.transform.position=SecCameraAtSettingScreenPosition.position;
								CurrentScreenNumber=3;
							}else if(MouseClickObjectName==("MeButton")){
								cam.transform.position=SecCameraAtMeScreenPosition.position;
								// Entering the character screen refreshes the name and the buy
								// button of the character already shown. Buy buttons use index
								// PlayerNumber-2, so character 1 has none.
								PlayerNo.text=""+PlayerNameList[PlayerNumber-1];


								switch(PlayerNumber){
								case 2:
									if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}else{
											PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
										}
									}
									break;
								case 3:
									if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}else{
											PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
										}
									}
									// Also hides the buy button of the character one below, at
									// index PlayerNumber-3.
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;
								case 4:
									if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}else{
											PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
										}
									}
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;
								case 5:
									if(Prefs.GetInt("isUnlockedPlaye_5",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}else{
											PlayerListByeValueButton[PlayerNumber-2].SetActive(false);
										}
									}
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;

								}
								CurrentScreenNumber=4;
							}else if(MouseClickObjectName==("ShopButton")){
								cam.transform.position=SecCameraAtShopScreenPosition.position;
								UpgradeTabObjects.SetActive(false);
								StoreTabObjects.SetActive(true);
								// Moves the tab marker to the same spot used by the
								// _PowerUpsButton tab, which pairs with StoreTabObjects being
								// shown.
								SelectedTebIndicatorObject.localPosition=new Vector3(0.009689331f,-2.053148f,-1.570545f);
								CurrentScreenNumber=5;
							}else if(MouseClickObjectName==("MissionButton")){
								cam.transform.position=SecCameraAtMissionScreenPosition.position;
								CurrentScreenNumber=6;
							}
							break;
						case 1://gameplay screen

							if(MouseClickObjectName=="PauseButton"){
								PauseTheGame();
							}
							break;
						case 2://pause Screen

							if(MouseClickObjectName=="ResumeButton"){
								ResumeTheGame();
							}else if(MouseClickObjectName=="GoHomeButton"){
								// Leaving from pause disables input, writes SpecialObjectManager's
								// current list number and counter back to Prefs, saves, and resets
								// through RandamMapGenerator. Each value is written only when its
								// key can already be read.
								StoreKitEventListener.isGuiEnable=false;
								if(Prefs.GetInt("SpecialPowerListNumber",out intPrefsVal)){
									Prefs.SetInt("SpecialPowerListNumber",SpecialObjectManager.SelectedListNumber);
								}
								if(Prefs.GetInt("SpecialPowerObjCounter",out intPrefsVal)){
									Prefs.SetInt("SpecialPowerObjCounter",SpecialObjectManager.SpecialObjectsCounter);
								}
								Prefs.Save();

								RandamMapGenerator.Instance.ResetWholeGame();
							}else if(MouseClickObjectName=="SettingButton"){
								cam.transform.position=SecCameraAtSettingScreenPosition.position;
								CurrentScreenNumber=3;
								// The back button is shown only on this path, so BackButton on the
								// settings screen returns to pause.
								backButtonAtSettingScreen.SetActive(true);
							}

							break;
						case 3://setting

							checkCombinationforActivation();


							// Same save-and-reset as leaving from pause, after which the camera
							// and screen number are set back to the main screen.
							if(MouseClickObjectName=="GoHomeButton"){

								StoreKitEventListener.isGuiEnable=false;
								if(Prefs.GetInt("SpecialPowerListNumber",out intPrefsVal)){
									Prefs.SetInt("SpecialPowerListNumber",SpecialObjectManager.SelectedListNumber);
								}
								if(Prefs.GetInt("SpecialPowerObjCounter",out intPrefsVal)){
									Prefs.SetInt("SpecialPowerObjCounter",SpecialObjectManager.SpecialObjectsCounter);
								}
								Prefs.Save();

								RandamMapGenerator.Instance.ResetWholeGame();
								print("Go Home!!!");
								cam.transform.position=SecCameraAtMainScreenPosition.position;
								CurrentScreenNumber=0;
							}else if(MouseClickObjectName=="Sound_OnButtion"){

								// Sound off hides the on button, shows the off button, mutes the
								// AudioListener, and records the state in the static flag.
								SoundOnButtonTextureGameobject.SetActive(false);
								SoundOffButtonTextureGameobject.SetActive(true);
								SoundStateText.text="<color=yellow>Sound Off </color>";
								AudioListener.volume=0;
								
								isSoundOn=false;


							}else if(MouseClickObjectName=="Sound_OffButtion"){

								SoundOnButtonTextureGameobject.SetActive(true);
								SoundOffButtonTextureGameobject.SetActive(false);
								SoundStateText.text="<color=yellow>Sound On </color>";
								AudioListener.volume=1;
								
								isSoundOn=true;


							}else if(MouseClickObjectName=="BackButton"){
								backButtonAtSettingScreen.SetActive(false);
								cam.transform.position=SecCameraAtPauseScreenPosition.position;
								CurrentScreenNumber=2;
							}else if(MouseClickObjectName =="Help_Buttion"){
								cam.transform.position=SecCameraAtHelpScreenPosition.position;
								CurrentScreenNumber=8;
							}
							break;
						case 4://me Screen


							checkCombinationforActivation();

							if(MouseClickObjectName=="GoHomeButton"){
								cam.transform.position=SecCameraAtMainScreenPosition.position;
								CurrentScreenNumber=0;
								RandamMapGenerator.Instance.ResetWholeGame();
							}else if(MouseClickObjectName==("PlayerPreviousButton")){

								// Moves to the previous character, shows its model, and hides the
								// one just left. For example, going from 3 to 2 activates
								// PlayerList[1] and deactivates PlayerList[2].
								PlayerNumber--;
								PlayerList[PlayerNumber-1].SetActive(true);
								PlayerList[PlayerNumber].SetActive(false);

								if(PlayerNumber==1){
									SelectPreviousPlayeButtonGameobject.SetActive(false);
									SelectPreviousPlayeButtonGameobject.renderer.material.color=GeneralColor;
								}
								// Stepping down from the last character brings back the next
								// arrow, which was hidden at the end of the list.
								if(PlayerNumber==ConstValue.PlayerCount-1){
									SelectNextPlayeButtonGameobject.SetActive(true);
								}

								if(currentSelectedPlayer==PlayerNumber){
									isPlayerSelectedText.text="<color=cyan>selected</color>";
								}else{
									isPlayerSelectedText.text="select";
								}
								PlayerNo.text=""+PlayerNameList[PlayerNumber-1];


								// Refreshes buy buttons for the new character: its own button
								// appears if still locked, and the button at index PlayerNumber-1,
								// belonging to the character just left, is hidden.
								switch(PlayerNumber){
								case 1:
									PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
									break;
								case 2:
									if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
									break;
								case 3:
									if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
									break;
								case 4:
									if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									PlayerListByeValueButton[PlayerNumber-1].SetActive(false);
									break;
								}
							}else if(MouseClickObjectName==("PlayerNextButton")){

								// Moves to the next character. For example, going from 2 to 3
								// activates PlayerList[2] and deactivates PlayerList[1].
								PlayerNumber++;
								PlayerList[PlayerNumber-1].SetActive(true);
								PlayerList[PlayerNumber-2].SetActive(false);

								// Reaching ConstValue.PlayerCount hides the next arrow and
								// restores its untinted colour.
								if(PlayerNumber==ConstValue.PlayerCount){
									SelectNextPlayeButtonGameobject.SetActive(false);
									SelectNextPlayeButtonGameobject.renderer.material.color=GeneralColor;
								}
								if(PlayerNumber==2){
									SelectPreviousPlayeButtonGameobject.SetActive(true);
								}


								if(currentSelectedPlayer==PlayerNumber){
									isPlayerSelectedText.text="<color=cyan>selected</color>";
								}else{
									isPlayerSelectedText.text="select";
								}
								PlayerNo.text=""+PlayerNameList[PlayerNumber-1];


								switch(PlayerNumber){
								case 2:
									if(Prefs.GetInt("isUnlockedPlaye_2",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									break;
								case 3:
									if(Prefs.GetInt("isUnlockedPlaye_3",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									// Hides the buy button of the character just left, which sits
									// at index PlayerNumber-3.
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;
								case 4:
									if(Prefs.GetInt("isUnlockedPlaye_4",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;
								case 5:
									if(Prefs.GetInt("isUnlockedPlaye_5",out intPrefsVal)){
										if(intPrefsVal==0){
											PlayerListByeValueButton[PlayerNumber-2].SetActive(true);
										}
									}
									PlayerListByeValueButton[PlayerNumber-3].SetActive(false);
									break;
								}

							}else if(MouseClickObjectName=="SelectPlayer"){
								// Acts only when the label reads exactly "select", meaning the
								// shown character is not already chosen. It then applies the skin,
								// marks the character as selected, and saves the choice.
								if(isPlayerSelectedText.text=="select"){
									currentSelectedPlayer=PlayerNumber;
									MainPlayerMaterial.mainTexture=AllPlayerTexturesList[currentSelectedPlayer-1];

									isPlayerSelectedText.text="<color=cyan>selected</color>";

									Prefs.SetInt("PlayerSelected",currentSelectedPlayer);
									Prefs.Save();
								}

							}else if(MouseClickObjectName=="BuyPlayer_2"){


								// Buying character 2 needs TotalCoins ≥
								// ConstValue.UnlockPlayerCoin[1]. On success the price is
								// deducted, the unlock flag is stored, both coin labels are
								// updated, and this character's buy button is hidden. Otherwise
								// the not-enough-coins notice appears on this screen.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(intPrefsVal >= ConstValue.UnlockPlayerCoin[1]){

										intPrefsVal-=ConstValue.UnlockPlayerCoin[1];

										Prefs.SetInt("TotalCoins",intPrefsVal);
										Prefs.SetInt("isUnlockedPlaye_2",1);

										int _coinValue=0;
										if(Prefs.GetInt("Run_highScore",out  _coinValue)){
											// Stores the current best run score under a key made
											// from "StartScore" and the shown character number,
											// for example "StartScore2".
											Prefs.SetInt("StartScore"+PlayerNumber.ToString(),_coinValue);
										}
										Prefs.Save();


										TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
										TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;

										PlayerListByeValueButton[0].SetActive(false);


									}else{
										notEnoughCoinsTextIndicator.transform.position=new Vector3(79.7303f,-0.1940739f,55.61606f);
										notEnoughCoinsTextIndicator.SetActive(true);
									}	
								}



							}else if(MouseClickObjectName=="BuyPlayer_3"){


								// Same unlock flow as character 2, using price index 2 and buy
								// button index 1.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(intPrefsVal >= ConstValue.UnlockPlayerCoin[2]){

										intPrefsVal-=ConstValue.UnlockPlayerCoin[2];

										Prefs.SetInt("TotalCoins",intPrefsVal);
										Prefs.SetInt("isUnlockedPlaye_3",1);
										int _coinValue=0;
										if(Prefs.GetInt("Run_highScore",out  _coinValue)){
											Prefs.SetInt("StartScore"+PlayerNumber.ToString(),_coinValue);
										}

										Prefs.Save();


										TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
										TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;

										PlayerListByeValueButton[1].SetActive(false);


									}else{
										notEnoughCoinsTextIndicator.transform.position=new Vector3(79.7303f,-0.1940739f,55.61606f);
										notEnoughCoinsTextIndicator.SetActive(true);
									}	
								}

							}else if(MouseClickObjectName=="BuyPlayer_4"){


								// Same unlock flow, using price index 3 and buy button index 2.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(intPrefsVal >= ConstValue.UnlockPlayerCoin[3]){

										intPrefsVal-=ConstValue.UnlockPlayerCoin[3];

										Prefs.SetInt("TotalCoins",intPrefsVal);
										Prefs.SetInt("isUnlockedPlaye_4",1);
										int _coinValue=0;
										if(Prefs.GetInt("Run_highScore",out  _coinValue)){
											Prefs.SetInt("StartScore"+PlayerNumber.ToString(),_coinValue);
										}
										Prefs.Save();


										TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
										TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;

										PlayerListByeValueButton[2].SetActive(false);


									}else{
										notEnoughCoinsTextIndicator.transform.position=new Vector3(79.7303f,-0.1940739f,55.61606f);
										notEnoughCoinsTextIndicator.SetActive(true);
									}	
								}

							}else if(MouseClickObjectName=="BuyPlayer_5"){


								// Same unlock flow, using price index 4 and buy button index 3.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(intPrefsVal >= ConstValue.UnlockPlayerCoin[4]){

										intPrefsVal-=ConstValue.UnlockPlayerCoin[4];

										Prefs.SetInt("TotalCoins",intPrefsVal);
										Prefs.SetInt("isUnlockedPlaye_5",1);
										int _coinValue=0;
										if(Prefs.GetInt("Run_highScore",out  _coinValue)){
											Prefs.SetInt("StartScore"+PlayerNumber.ToString(),_coinValue);
										}
										Prefs.Save();


										TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
										TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;

										PlayerListByeValueButton[3].SetActive(false);


									}else{
										notEnoughCoinsTextIndicator.transform.position=new Vector3(79.7303f,-0.1940739f,55.61606f);
										notEnoughCoinsTextIndicator.SetActive(true);
									}	
								}

							}



							break;
						case 5://Shop screen

	checkCombinationforActivation();

							if(MouseClickObjectName=="GoHomeButton"){

								// After a game over, leaving the shop resets the game instead of
								// returning to the main screen.
								if(isGameOver==false){
									cam.transform.position=SecCameraAtMainScreenPosition.position;
									CurrentScreenNumber=0;
								}else{
									StoreKitEventListener.isGuiEnable=false;
									RandamMapGenerator.Instance.ResetWholeGame();

								}

							}else if(MouseClickObjectName=="_PowerUpsButton"){
								// _PowerUpsButton shows StoreTabObjects and _StoreButton shows
								// UpgradeTabObjects, each moving the marker to its own tab
								// position.
								SelectedTebIndicatorObject.localPosition=new Vector3(0.009689331f,-2.053148f,-1.570545f);
								UpgradeTabObjects.SetActive(false);
								StoreTabObjects.SetActive(true);
							}else if(MouseClickObjectName=="_StoreButton"){
								SelectedTebIndicatorObject.localPosition=new Vector3(-0.8929825f,-2.053148f,-1.570545f);
								UpgradeTabObjects.SetActive(true);
								StoreTabObjects.SetActive(false);
							}else if(MouseClickObjectName=="Buy_CAPCOPTER"){

								// Purchase flow: read the balance, price and current count. If the
								// balance covers the price, light the segment at the current
								// count, increment the count, deduct the price, double the price,
								// and set the power's duration to 20 + 20 × count. For example, a
								// first buy with 3000 coins lights segment 0, leaves 500 coins,
								// sets the next price to 5000 and the duration value to 40.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(Prefs.GetInt("CurrentValueOfCapCopterUpgrade",out intPrefsVal_1)){
										if(intPrefsVal >= intPrefsVal_1){

											if(Prefs.GetInt("UpgradeCounterCapCounter",out intPrefsVal_2)){
												List_Of_CapCopter_Upgradebar[intPrefsVal_2].SetActive(true);
												intPrefsVal_2++;

												// The fourth purchase fills the bar and removes the
												// button, so the count never reaches an index past
												// segment 3 through this path.
												if(intPrefsVal_2==4){
													BuyButtonOfCapCopter.SetActive(false);
												}

												intPrefsVal-=intPrefsVal_1;
												TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
												TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
												buyValueTextOfCapCopter.text=""+(intPrefsVal_1*2);

												Prefs.SetInt("TotalCoins",intPrefsVal);
												Prefs.SetInt("UpgradeCounterCapCounter",intPrefsVal_2);
												PowerManagerScript.timeIntervalOfCapCopterpower=20f + (20f*intPrefsVal_2);
												Prefs.SetInt("CurrentValueOfCapCopterUpgrade",intPrefsVal_1*2);

												Prefs.Save();
											}
										}else{
											// A refused purchase places the notice at a fixed
											// position on the shop screen.
											notEnoughCoinsTextIndicator.transform.position=new Vector3(88.40446f,-0.1940739f,55.61606f);
											notEnoughCoinsTextIndicator.SetActive(true);
										}
									}
								}
								
							}else if(MouseClickObjectName=="Buy_MAGNET"){
								
								// Same purchase flow for the magnet, updating PowerManagerScript's
								// magnet duration.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(Prefs.GetInt("CurrentValueOfMagnetUpgrade",out intPrefsVal_1)){
										if(intPrefsVal >= intPrefsVal_1){
											if(Prefs.GetInt("UpgradeCounterMagnet",out intPrefsVal_2)){
												List_Of_Magnet_Upgradebar[intPrefsVal_2].SetActive(true);
												intPrefsVal_2++;
												
												if(intPrefsVal_2==4){
													BuyButtonOfMagnet.SetActive(false);
												}
												
												
												intPrefsVal-=intPrefsVal_1;
												TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
												TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
												
												buyValueTextOfMagnet.text=""+(intPrefsVal_1*2);
												
												Prefs.SetInt("TotalCoins",intPrefsVal);
												Prefs.SetInt("UpgradeCounterMagnet",intPrefsVal_2);
												PowerManagerScript.timeIntervalOfMegnetpower=20f + (20f*intPrefsVal_2);
												Prefs.SetInt("CurrentValueOfMagnetUpgrade",intPrefsVal_1*2);
												Prefs.Save();
											}

										}else{
											notEnoughCoinsTextIndicator.transform.position=new Vector3(88.40446f,-0.1940739f,55.61606f);
											notEnoughCoinsTextIndicator.SetActive(true);
										}
									}
								}
								
							}else if(MouseClickObjectName=="Buy_SUPERSHOES"){
								
								// Same purchase flow for super shoes.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(Prefs.GetInt("CurrentValueOfSuperShoesUpgrade",out intPrefsVal_1)){
										if(intPrefsVal >= intPrefsVal_1){

											if(Prefs.GetInt("UpgradeCounterSuperShoes",out intPrefsVal_2)){
												List_Of_SuperShoes_Upgradebar[intPrefsVal_2].SetActive(true);
												intPrefsVal_2++;
												
												if(intPrefsVal_2==4){
													BuyButtonOfSuperShoes.SetActive(false);
												}
												
												
												intPrefsVal-=intPrefsVal_1;
												TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
												TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
												
												buyValueTextOfSuperShoes.text=""+(intPrefsVal_1*2);
												
												Prefs.SetInt("TotalCoins",intPrefsVal);
												Prefs.SetInt("UpgradeCounterSuperShoes",intPrefsVal_2);
												PowerManagerScript.timeIntervalOfSuperShosepower=20f + (20f*intPrefsVal_2);
												Prefs.SetInt("CurrentValueOfSuperShoesUpgrade",intPrefsVal_1*2);
												Prefs.Save();
											}

										}else{
											notEnoughCoinsTextIndicator.transform.position=new Vector3(88.40446f,-0.1940739f,55.61606f);
											notEnoughCoinsTextIndicator.SetActive(true);
										}
									}
								}
								
							}else if(MouseClickObjectName=="Buy_SURFBOARD"){
								
								// Same purchase flow for the surfboard.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(Prefs.GetInt("CurrentValueOfSurfBoardUpgrade",out intPrefsVal_1)){
										if(intPrefsVal >= intPrefsVal_1){

											if(Prefs.GetInt("UpgradeCounterSurfBoard",out intPrefsVal_2)){
												List_Of_SurfBoard_Upgradebar[intPrefsVal_2].SetActive(true);
												intPrefsVal_2++;
												
												if(intPrefsVal_2==4){
													BuyButtonOfSurfBoard.SetActive(false);
												}
												
												
												intPrefsVal-=intPrefsVal_1;
												TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
												TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
												
												buyValueTextOfSurfBoard.text=""+(intPrefsVal_1*2);
												
												Prefs.SetInt("TotalCoins",intPrefsVal);
												Prefs.SetInt("UpgradeCounterSurfBoard",intPrefsVal_2);
												PowerManagerScript.timeIntervalOfSurfpower=20f + (20f*intPrefsVal_2);
												Prefs.SetInt("CurrentValueOfSurfBoardUpgrade",intPrefsVal_1*2);
												Prefs.Save();
											}

										}else{
											notEnoughCoinsTextIndicator.transform.position=new Vector3(88.40446f,-0.1940739f,55.61606f);
											notEnoughCoinsTextIndicator.SetActive(true);
										}
									}
								}
								
							}else if(MouseClickObjectName=="Buy_DOUBLERUN"){
								
								// Same purchase flow for the double-run power, which sets the 2x
								// multiplier duration.
								if(Prefs.GetInt("TotalCoins",out intPrefsVal)){
									if(Prefs.GetInt("CurrentValueOfDoubleRunUpgrade",out intPrefsVal_1)){
										if(intPrefsVal >= intPrefsVal_1){

											if(Prefs.GetInt("UpgradeCounterDoubleRun",out intPrefsVal_2)){
												List_Of_DoubleRun_Upgradebar[intPrefsVal_2].SetActive(true);
												intPrefsVal_2++;
												
												if(intPrefsVal_2==4){
													BuyButtonOfDoubleRun.SetActive(false);
												}
												
												
												intPrefsVal-=intPrefsVal_1;
												TotalCoinAvailableAtShopScreen.text=""+intPrefsVal;
												TotalCoinAvailableAtMEScreen.text=""+intPrefsVal;
												
												buyValueTextOfDoubleRun.text=""+(intPrefsVal_1*2);
												
												Prefs.SetInt("TotalCoins",intPrefsVal);
												Prefs.SetInt("UpgradeCounterDoubleRun",intPrefsVal_2);
												PowerManagerScript.timeIntervalOf2xMultiplierpower=20f + (20f*intPrefsVal_2);
												Prefs.SetInt("CurrentValueOfDoubleRunUpgrade",intPrefsVal_1*2);
												Prefs.Save();
											}

										}else{
											notEnoughCoinsTextIndicator.transform.position=new Vector3(88.40446f,-0.1940739f,55.61606f);
											notEnoughCoinsTextIndicator.SetActive(true);
										}
									}
								}
								
							}
							break;


						case 6://Mission Screen

							checkCombinationforActivation();


							// Returning home from the missions screen also resets the game.
							if(MouseClickObjectName=="GoHomeButton"){
								cam.transform.position=SecCameraAtMainScreenPosition.position;
								CurrentScreenNumber=0;
								RandamMapGenerator.Instance.ResetWholeGame();
							}

							break;

						case 7:	//gameOver screen

							if(MouseClickObjectName=="RateUsButton"){
								// Opens the rate URL at most once every three seconds.
								if(rateTime <= 0.0f){
									rateTime = 3.0f;
									Application.OpenURL(ConstSocial.rateURL);
								}	
							}else if(MouseClickObjectName=="GameOverLeaderboardButton"){
								if(leaderboardTime <= 0.0f){
									leaderboardTime = 3.0f;
									GLeaderboard.ShowAllLeaderboards();
								}
							}else if(MouseClickObjectName=="GoShopButton"){
								// Marks the game over state so leaving the shop resets the game
								// instead of showing the main screen.
								isGameOver=true;
								cam.transform.position=SecCameraAtShopScreenPosition.position;
								UpgradeTabObjects.SetActive(false);
								StoreTabObjects.SetActive(true);
								SelectedTebIndicatorObject.localPosition=new Vector3(0.009689331f,-2.053148f,-1.570545f);
								CurrentScreenNumber=5;
							}else if(MouseClickObjectName=="GoHomeButton"){
								StoreKitEventListener.isGuiEnable=false;

								RandamMapGenerator.Instance.ResetWholeGame();
							}else if(MouseClickObjectName=="ReplayButton"){
								// The reset runs first; the new run starts on a later call through
								// Invoke.
								RandamMapGenerator.Instance.ResetWholeGame();
								Invoke("ReplayGameAfterGameOver",0.02f);
							}
							break;


						case 8://help screen
							// Help is opened from settings, so going back returns to settings.
							if(MouseClickObjectName=="BackButton"){
								cam.transform.position=SecCameraAtSettingScreenPosition.position;
								CurrentScreenNumber=3;
							}



							break;
						}
					}
				}

			}
		}
	}



	/// <summary>
	/// Starts a new run after the replay reset and switches the dispatcher to gameplay.
	/// </summary>
	void ReplayGameAfterGameOver(){
		TapToStartScriptObject.TapToStartMetod();
		CurrentScreenNumber=1;
	}


	/// <summary>
	/// Bar width is 0.63 times load progress, because multiplying by 100 and dividing by 100 cancel
	/// out. For example, progress 0.5 gives x = 0.315; only x changes.
	/// </summary>
	void progressBarupdation(){
		tempProgressvector=ProgerssBarPivot.localScale;
		tempProgressvector.x=0.63f*(asyncLoadLevelobj.progress*100)/100;
		ProgerssBarPivot.localScale=tempProgressvector;

	}

	/// <summary>
	/// Sets one of 24 fixed tips for values 1 to 24; any other value leaves the text unchanged.
	/// </summary>
	void rendomTipsTextDisplay(int no){
		switch(no){
		case 1:
			TipsText.text="run in left lane to \nget best view of map.";
			break;
		case 2:
			TipsText.text="Observe map types \nto achieve long run.";
			break;
		case 3:
			TipsText.text="Some time coins are \nDistractive.";
			break;
		case 4:
			TipsText.text="Upgrade all powers\nto Gain advantage of\nextra time.";
			break;
		case 5:
			TipsText.text="Object collection\nmissions can help you\nto earn extra coins.";
			break;
		case 6:
			TipsText.text="Be aware of moving\nhurdles. it can be\nmore dangerous.";
			break;
		case 7:
			TipsText.text="keep playing game\nto gain more expertise\nin movements.";
			break;
		case 8:
			TipsText.text="capcopter will help\nyou to fly with\nmagnet power.";
			break;
		case 9:
			TipsText.text="Complete mission sets\nto gain increased\nscore multiplier.";
			break;
		case 10:
			TipsText.text="Collect coin bags to\nget extra 100 coins\nper bag.";
			break;
		case 11:
			TipsText.text="     Unlock more\n   characters and\n experience more fun.";
			break;
		case 12:
			TipsText.text="concentrate on run\nafter speed up of\nplayer.";
			break;
		case 13:
			TipsText.text="play again and again\nto get more tips.";
			break;
		case 14:
			TipsText.text="Run duplex power will\ndouble up run score\nfor that time.";
			break;
		case 15:
			TipsText.text="Collect more coins by\nplaying game again.";
			break;
		case 16:
			TipsText.text="Be aware of Mr. Bull.\nIts right behind you.";
			break;
		case 17:
			TipsText.text="Magnet power can help\nto get coins from all\nlanes.";
			break;
		case 18:
			TipsText.text="Concerntrate on what \nis coming,\nnot on player.";
			break;
		case 19:
			TipsText.text="Super sole allow to\njump higher and vital\nto avoid collisions.";
			break;
		case 20:
			TipsText.text="see mission complition\nstatus in pause screen\nto measure strenth.";
			break;
		case 21:
			TipsText.text="observation of hurdle\narrangements can vital\nin speed ups.";
			break;
		case 22:
			TipsText.text="Keep Running,Running\nand Running. Show your\nStrenth.";
			break;
		case 23:
			TipsText.text="Play More and break \nyour own highScores.";
			break;
		case 24:
			TipsText.text="Collect monojet surf\nto speed up according \nto power duration.";
			break;
		}
	}

	/// <summary>
	/// Writes the counter, decrements it, and schedules itself again through Invoke. Starting from
	/// 2, it shows 2, 1 and 0; once the counter hits -1 it restores the pause button, hides the
	/// countdown, sets time scale to 1, and unmutes footsteps.
	/// </summary>
	void SecoundCountAfterPause(){
		if(sceCounter>-1){
			textOfSecondsText.text=""+sceCounter;
			sceCounter--;
			Invoke("SecoundCountAfterPause",0.000009f);
		}

		if(sceCounter==-1){
			PauseButton.SetActive(true);

			textOfSecondsGameObject.SetActive(false);

			Time.timeScale=1;

			//sfx on bg music(enemy)
			PlayeFootAudioSource.mute=false;
		}


	}



	/// <summary>
	/// Mirrors the three stored completion flags onto the mission screen ticks: 1 shows a tick, any
	/// other stored value hides it.
	/// </summary>
	void checkForAllMissionComplition(){


		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_1_Compltion_indicatior.SetActive(true);
			}else{
				Mission_1_Compltion_indicatior.SetActive(false);
			}
		}

		if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_2_Compltion_indicatior.SetActive(true);
			}else{
				Mission_2_Compltion_indicatior.SetActive(false);
			}
		}

		if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_3_Compltion_indicatior.SetActive(true);
			}else{
				Mission_3_Compltion_indicatior.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same as checkForAllMissionComplition, but drives the pause screen's copies of the ticks.
	/// </summary>
	void checkForAllMissionComplitionAtPauseTime(){
		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_1_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_1_P_Compltion_indicatior.SetActive(false);
			}
		}
		
		if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_2_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_2_P_Compltion_indicatior.SetActive(false);
			}
		}
		
		if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal_1)){
			if(intPrefsVal_1==1){
				Mission_3_P_Compltion_indicatior.SetActive(true);
			}else{
				Mission_3_P_Compltion_indicatior.SetActive(false);
			}
		}
	}
	/// <summary>
	/// When all three flags are 1 and no reward has been given since Start, raises PlayerMove_V_2's
	/// multiplier by one and updates the label. For example, 3x becomes 4x. Neither the flags nor
	/// CurrentScoreMultiplier are written here.
	/// </summary>
	public void MissionComplitionEffectAtPauseTime(){
		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal)){
			if(intPrefsVal==1){
				if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal)){
					if(intPrefsVal==1){
						if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal)){
							if(intPrefsVal==1 && !isMissionRewardGiven){
								isMissionRewardGiven=true;
								PlayerMove_V_2.ScoreMultiplierVariable2x++;
								ScoreMultiplierTextAtPlayArea.text=""+PlayerMove_V_2.ScoreMultiplierVariable2x+"x";
							}
						}
					}
				}
			}
		}
	}






		

	//for backpane button
	public void ResumeTheGame(){
		// Starts the resume countdown in Update, moves the camera back to play, and re-enables
		// player movement. The time scale stays at the pause value until the countdown ends.
		isPausedCounterStart=true;
		cam.transform.position=SecCameraAtGamePlayScreenPosition.position;
		playerMoveScript.enabled=true;
		
		textOfSecondsGameObject.SetActive(true);
		// Primes SecoundCountAfterPause's counter and the visible digit.
		sceCounter=3;
		textOfSecondsText.text="3";

		CurrentScreenNumber=1;
	}
	/// <summary>
	/// Mutes footsteps, requests an interstitial ad, and checks the current set's missions before
	/// freezing the game. Time scale becomes 0.00001, not 0, so Invoke calls and Update's countdown
	/// still advance.
	/// </summary>
	public void PauseTheGame(){


		//sfx on bg music(enemy)
		PlayeFootAudioSource.mute=true;

		MyAdMobManager.ShowInterstital();


		// The set number chooses the case before intPrefsVal is reused for targets. Sets with the
		// same remainder mod 5 share a mission type, matching the layout that Start writes.
		if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal)){			
			if(intPrefsVal <= 30){
				switch(intPrefsVal){
				case 1:
				case 6:
				case 11:
				case 16:
				case 21:
				case 26:
					if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal)){
						// Collection and lane counters pass at greater-or-equal; the two high
						// score goals below require strictly greater.
						if(PlayerMove_V_2.Megnet_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_RightLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.scoreOfRun >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					// Flags are saved, the pause ticks are refreshed, and then the reward check
					// runs on the saved flags.
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime();
					MissionComplitionEffectAtPauseTime();
					break;


				case 2:
				case 7:
				case 12:
				case 17:
				case 22:
				case 27:
					if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.SurfBoard_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_LeftLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Coin_highScore",out intPrefsVal)){
						// The run's coin count must exceed the stored coin high score; equalling
						// it does not complete the mission.
						if(CoinBehaviour_FakeCollider.coinCounter > intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime();
					MissionComplitionEffectAtPauseTime();
					break;


				case 3:
				case 8:
				case 13:
				case 18:
				case 23:
				case 28:
					if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.SuperShose_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.jump_MiddleLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_MiddleLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime();
					MissionComplitionEffectAtPauseTime();
					break;


				case 4:
				case 9:
				case 14:
				case 19:
				case 24:
				case 29:
					if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.CapCopter_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_RightLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal)){
						if(CoinBehaviour_FakeCollider.coinCounter >= intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime();
					MissionComplitionEffectAtPauseTime();


					break;


				case 5:
				case 10:
				case 15:
				case 20:
				case 25:
				case 30:
					if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.ScoreMultiplier_Collected_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_1_Completion",1);
						}
					}
					if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal)){
						if(PlayerMove_V_2.sweep_LeftLane_Counter >= intPrefsVal){
							Prefs.SetInt("Mission_2_Completion",1);
						}
					}
					if(Prefs.GetInt("Run_highScore",out intPrefsVal)){
						// The current run score must exceed the stored best run score.
						if(PlayerMove_V_2.scoreOfRun > intPrefsVal){
							Prefs.SetInt("Mission_3_Completion",1);
						}
					}
					Prefs.Save();
					checkForAllMissionComplitionAtPauseTime();
					MissionComplitionEffectAtPauseTime();

					break;
				}
			}
		}


		// Input stays off until EnableGUIafterSomeTime runs. At time scale 0.00001 that Invoke
		// delay of 0.000007 is about 0.7 s of real time.
		StoreKitEventListener.isGuiEnable=false;
		PauseButton.SetActive(false);
		Time.timeScale=0.00001f;
		Invoke("EnableGUIafterSomeTime",0.000007f);
		
		cam.transform.position=SecCameraAtPauseScreenPosition.position;
		
		// Prevents the player from dying while paused and stops the movement script until
		// ResumeTheGame enables it again.
		PlayerMove_V_2.isDiedable=false;
		playerMoveScript.enabled=false;
		CurrentScreenNumber=2;



	}

	/// <summary>
	/// Invoked after a pause to reopen input.
	/// </summary>
	void EnableGUIafterSomeTime(){
		StoreKitEventListener.isGuiEnable=true;
	}

	//setting page back to home
	public void backtoHomeFromSettingScreen_WithoutPlayOnce(){
		// Returns from settings to the main screen without resetting, for when settings was opened
		// from the main screen.
		cam.transform.position=SecCameraAtMainScreenPosition.position;
		CurrentScreenNumber=0;
	}

	/// <summary>
	/// Returns from settings to the pause screen and hides the back button that only this path
	/// uses.
	/// </summary>
	public void backtoHomeFromSettingScreen_WithPlayOnce(){
		backButtonAtSettingScreen.SetActive(false);
		cam.transform.position=SecCameraAtPauseScreenPosition.position;
		CurrentScreenNumber=2;
	}

	public void backFromMeScreen(){
		// Returns from the character screen to main; unlike the GoHome click, this does not reset
		// the game.
		cam.transform.position=SecCameraAtMainScreenPosition.position;
		CurrentScreenNumber=0;
	}

	public void backFromMessionScreen(){
		// Returns from the missions screen to main without a reset.
		cam.transform.position=SecCameraAtMainScreenPosition.position;
		CurrentScreenNumber=0;
	}
	public void backFromShopScreen(){

		// Mirrors the GoHome click on the shop screen: a normal visit returns to main, and a visit
		// from game over disables input and resets the game.
		if(isGameOver==false){
			cam.transform.position=SecCameraAtMainScreenPosition.position;
			CurrentScreenNumber=0;
		}else{
			StoreKitEventListener.isGuiEnable=false;
			RandamMapGenerator.Instance.ResetWholeGame();
			
		}

	}
	public void backFromHelpScreen(){
		// Help always returns to the settings screen.
		cam.transform.position=SecCameraAtSettingScreenPosition.position;
		CurrentScreenNumber=3;
	}

	public void backFromGameOverScreen(){
		// Leaving the game over screen disables input and resets the whole game; the reset is
		// expected to bring the UI back through Start.
		StoreKitEventListener.isGuiEnable=false;
		RandamMapGenerator.Instance.ResetWholeGame();
	}
#endregion

}
