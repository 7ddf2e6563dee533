/*
 * Drives the endless-runner player. StartGame resets every per-run counter and power flag, picks
 * the saved character model and sets up its animation clips, then schedules the repeating score
 * tick and, after 2 s, allows death. Each frame Update reads a press, and GestureInputCoroutine
 * turns the pointer movement 0.1 s later into a lane change, jump or sweep. FixedUpdate slides the
 * body toward the lane x and places the camera target, and LateUpdate applies gravity, moves the
 * CharacterController and crossfades the clip for the current state. Once forward motion stalls
 * after the grace period, WaitForDieAnimationComplete plays the kill, then writes coin totals,
 * missions, high scores and the leaderboard score through Prefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMove_V_2 : MonoBehaviour {

	/// <summary>
	/// Forward speed that scales the unit forward vector in Update; StartGame overwrites it from
	/// ConstValue.StartSpeed.
	/// </summary>
	public static float speed = 5f;
	public static float jumpSpeed = 5.55f;
	public static float gravity = 17f;
	/// <summary>
	/// Points added per score tick while running, multiplied by ScoreMultiplierVariable2x;
	/// StartGame resets it to 5.
	/// </summary>
	public static int speedCasted =5;
	
	/// <summary>
	/// Shared velocity: Update rebuilds the horizontal part on grounded frames, a jump sets y, and
	/// LateUpdate subtracts gravity before passing it to controller.Move.
	/// </summary>
	public static Vector3 moveDirection = Vector3.zero;
	/// <summary>
	/// False during the grace period after OnEnable or StartGame; WaitForDiableTrueCoroutine sets
	/// it true 2 s later, and only then can a stall end the run.
	/// </summary>
	public static bool isDiedable=false;
	public static bool isDead = false;
	public static bool isPaused = false;
	public static bool isFirstRun = true;

	/// <summary>
	/// Picks the clip in LateUpdate and gates gestures; SlideLeft and SlideRight return to Jump or
	/// Run through _prevCharacterState once the lane x is reached.
	/// </summary>
	private enum CharacterState
	{
		Run = 0,
		Jump = 1,
		SlideLeft=2,
		SlideRight=3,
		Fly = 4,
		Surf = 5,
		Sweep=6,
		RunBack=7,
		Die=8,
	}
	
	/// <summary>
	/// Run clips picked at random in LateUpdate; each name must exist on the selected model's
	/// Animation, because StartGame indexes them directly.
	/// </summary>
	public string[] runAnimStr = {"Run1","Run2","Run3","Run4"}; 
	private string jumpAnimStr = "jump_up_2";
	private string surferJumpAnimStr = "Surfer Jump";
	private string jumpShoesAnimStr = "jump_up_full";
	private string slideLeftAnimStr = "left_side";
	private string slideRightAnimStr = "right_side";
	private string flyAnimStr = "fly";
	private string surfAnimStr = "ski";
	private string sweepAnimStr = "sweep";
	private string surferSweepAnimStr = "Sweap 360";	
	private string dieAnimStr = "die";

	/// <summary>
	/// Seconds left until Update draws a new chasing distance for monsterObj.
	/// </summary>
	private float monsterChangeTime;

	/// <summary>
	/// Local z the monster eases toward; Update draws it as -0.2 times 1..9, so a draw of 3 gives
	/// -0.6.
	/// </summary>
	private float curMonsterDist=-0.5f;

	void OnEnable ()
	{
		// Starts the same 2 s grace period that StartGame schedules, before a stall can kill the
		// player.
		Invoke("WaitForDiableTrueCoroutine", 2f);	
	}


	public GameObject[] goPlayer;
	public GameObject[] goShoe_L;
	public GameObject[] goShoe_R;
	public GameObject[] goMagnet;
	public GameObject[] goSurferBoard;
	public GameObject PauseButton;
	public GameObject goGameOverPlayer;
	public TextMesh HighScoreTextAtHiScoreScreen;
	
	public Transform cameraTargetPos;
	
	/// <summary>
	/// Pointer positions in pixels at the press and 0.1 s later; down minus up is the gesture.
	/// </summary>
	private Vector2 downXYCordinates = Vector2.zero;
	private Vector2 upXYCordinates = Vector2.zero;
	private Vector2 changeDeltaXY = Vector2.zero;
	/// <summary>
	/// The same delta divided by screen size, so the axis test compares fractions of width and
	/// height rather than raw pixels.
	/// </summary>
	private Vector2 changeDeltaXYForUp_Down = Vector2.zero;
	 
	public GameObject goGroundSmoke;
	private ParticleSystem particleSmoke;
	public GameObject[] goWindEffects;
	
	private Color smokeSlidingColor = Color.white;
	private Color smokeRuniongColor = Color.white;
	
	float lerpMoving=1f; 
	int Max_cntr=5;
	
	private CharacterState _characterState;
	/// <summary>
	/// State held before a slide started, so a lane change in mid-jump goes back to Jump rather
	/// than Run.
	/// </summary>
	private CharacterState _prevCharacterState;
	/// <summary>
	/// Set by a down swipe in the air; Update turns it into a sweep on the first grounded frame.
	/// </summary>
	bool isSpecialSweep = false;
	
	Vector3 previousPosition;
	Vector3 targetPosition;
	float speedTomove = 2.0f;
	float savePosx;
	
	/// <summary>
	/// Player y on the last grounded physics step; the camera target keeps it while airborne.
	/// </summary>
	float prevTargetHeight;
	
	int cntr;
	float targetLaneX;
	
	Vector3 temp;
	int RandomNumGenerator;
	
	bool isHighScoreCreated;
	
	public GameObject highScoreScene;
	public AfterHighScoreScript highScoreSceneScript;
	
	public Transform monsterObj;
	
	/// <summary>
	/// Coins already counted into the game-over tally by ScoreCountingWithCoin.
	/// </summary>
	int i_coin_Counter=0;
	/// <summary>
	/// Saved coin total read before this run's coins are added; the tally shows it plus
	/// i_coin_Counter.
	/// </summary>
	int lastTimeCoinCollection=0;
	
	/// <summary>
	/// Zero-based index into goPlayer and the matching shoe, magnet and surfboard arrays.
	/// </summary>
	int selectedPlayer=1;
	
	public PauseTime_GUI pauseObj;
	
	//Audio
	public AudioSource PlayeFootAudioSource;
	
	//HighScoreSounds
	public AudioClip highScoreClip;
	public AudioClip Slid_Sweep;
	public AudioClip JumpClip;
	public AudioClip CoinAudio;

	
	//------Mission Completion Criteria
	
	//Jump
	public static int jump_LeftLane_Counter=0;
	public static int jump_MiddleLane_Counter=0;
	public static int jump_RightLane_Counter=0;
	//Sweep
	public static int sweep_LeftLane_Counter=0;
	public static int sweep_MiddleLane_Counter=0;
	public static int sweep_RightLane_Counter=0;
	//SpecialObject
	public static int Megnet_Collected_Counter=0;
	public static int SurfBoard_Collected_Counter=0;
	public static int SuperShose_Collected_Counter=0;
	public static int CapCopter_Collected_Counter=0;
	public static int ScoreMultiplier_Collected_Counter=0;
	//CoinBags
	public static int CoinBag_Collected_Counter=0;
	
	//SpecialObjectBool_/Respective
	public static bool isMegnetPowerOn =false;
	public static bool isSuperShosePowerOn=false;
	public static bool isSurfPowerOn=false;
	public static bool isFlyPowerOn=false;
	public static bool is2xMultiplierOn =false;
	/// <summary>
	/// Factor on each score tick; 1 means no bonus.
	/// </summary>
	public static int ScoreMultiplierVariable2x=1;
	
	public GameObject cam;
	public GameObject SecondaryCam;
	public Transform SecCameraAtGameOverScreenPosition;
	
	public Animation bull;
	public BullBehaviours BBScript;
	public AnimationClip BullKill;
	
	//BullRUnningAnimation
	int ranndomNum;
	Vector3 tempPosBull;
	
	public int curRunAnimNo;
	public float runAnimSwitchTime=3;
	public TextMesh TotalCoinTextAtShopScreen;
	
	private CharacterController controller;
	int mylan;
	int intPrefsVal;
	int intPrefsVal_1;
	/// <summary>
	/// CurrentScoreMultiplier read at game over; each coin is worth twice this value in the run
	/// score.
	/// </summary>
	int FetchedScoreMultiplier=0;
	public TextMesh ScoreCounterText;
	public TextMesh TotalCoinText;
	public TextMesh RunScoreText;
	public TextMesh CoinScoreText;
	public TextMesh BegScoreText;
	
	public BullBehaviours BullRunningAnimationScript;
	Vector3 PlayerIdealPosition; 

	/// <summary>
	/// controller is only fetched here, so Update, FixedUpdate and LateUpdate need this call before
	/// they read it.
	/// </summary>
	public void StartGame ()
	{
		if(PauseTime_GUI.isSoundOn)
			AudioListener.volume = 1f;
		
		goGameOverPlayer.SetActive(false);

		// Smoke is faint while running (alpha 0.2) and denser while sweeping (0.7); the sweep
		// coroutine swaps between the two.
		smokeRuniongColor.a = 0.2f;
		smokeSlidingColor.a = 0.7f;
		
		goGroundSmoke.SetActive(true);
		if(goGroundSmoke){
			particleSmoke = goGroundSmoke.GetComponent<ParticleSystem>();
		}

		for(int i = 0; i < goWindEffects.Length; i++)
		{
			goWindEffects[i].SetActive(true);
		}
		
		// The first run records the spawn point; later runs put the player back there.
		if(isFirstRun == true)
		{
			PlayerIdealPosition = transform.position;
		}
		else
		{
			transform.position = PlayerIdealPosition;
		}

		
		i_coin_Counter = 0;
		
		isHighScoreCreated = false;
		highScoreScene.SetActive(false);
		highScoreSceneScript.enabled = true;
		
		//Clear All Missison Checks
		jump_LeftLane_Counter=0;
		jump_MiddleLane_Counter=0;
		jump_RightLane_Counter=0;

		sweep_LeftLane_Counter=0;
		sweep_MiddleLane_Counter=0;
		sweep_RightLane_Counter=0;
		
		Megnet_Collected_Counter=0;
		SurfBoard_Collected_Counter=0;
		SuperShose_Collected_Counter=0;
		CapCopter_Collected_Counter=0;
		ScoreMultiplier_Collected_Counter=0;
		
		CoinBag_Collected_Counter=0;
		// This run's coin count lives in CoinBehaviour_FakeCollider and is cleared along with the
		// mission counters.
		CoinBehaviour_FakeCollider.coinCounter=0;
		
		isMegnetPowerOn =false;
		isSuperShosePowerOn=false;
		isSurfPowerOn=false;
		isFlyPowerOn=false;
		is2xMultiplierOn =false;
		
		controller = GetComponent<CharacterController>();
		isDiedable=false;
		isPaused = false;
		isDead = false;
		downXYCordinates = Vector2.zero;
		upXYCordinates = Vector2.zero;
		changeDeltaXYForUp_Down = Vector2.zero;
		changeDeltaXY = Vector2.zero;
		lerpMoving = 1f;
		
		
		speedTomove = 2.0f;
		
		Global.UserData.LoadData();
		cntr = 0;
		mylan = 0;
		// PlayerSelected is stored one-based, so a stored 2 gives index 1. If the read fails,
		// whatever Prefs.GetInt left in selectedPlayer is still used, and the check below keeps it
		// at 0 or more.
		if (Prefs.GetInt("PlayerSelected", out selectedPlayer))
		{
		}
		selectedPlayer -= 1;
		if(selectedPlayer< 0)
			selectedPlayer = 0;
		
		// Hides every model and power-up prop for all characters, then shows only the chosen
		// model; the four prop arrays need at least goPlayer.Length entries.
		for(int i = 0; i < goPlayer.Length; i++)
		{
			goPlayer[i].SetActive(false);
			goShoe_L[i].SetActive(false);
			goShoe_R[i].SetActive(false);
			goSurferBoard[i].SetActive(false);
			goMagnet[i].SetActive(false);
		}
		goPlayer[selectedPlayer].SetActive(true);
		
		int tempScore = 0;
		// The key uses the one-based number, e.g. StartScore2 for index 1.
		if(Prefs.GetInt("StartScore"+(selectedPlayer+1).ToString(),out tempScore)){
		}
		
		jumpSpeed = ConstValue.JumpSpeed[selectedPlayer];
		speed = ConstValue.StartSpeed[selectedPlayer+1];
		
		
		scoreOfRun = tempScore;
		
		ScoreCounterText.text =string.Empty+ scoreOfRun;
		
		speedCasted = 5;	
		// The score tick re-schedules itself, so this single call starts a loop that lasts for the
		// rest of the run.
		Invoke("ScoreUpdationAtEveryHalfSecond",0.4f);
		Invoke("WaitForDiableTrueCoroutine", 2f);	
		
		// Reciprocals of the screen size turn a pixel delta into a fraction: on a 1920-wide
		// screen, 192 px becomes 0.1.
		screenResolution.x = 1.0f / Screen.width;
		screenResolution.y = 1.0f / Screen.height;
	
		ranndomNum = Random.Range(1, 3);//initilaze the variable 
		
		// ClampForever holds the last frame of one-shot clips such as jump, slide and die until
		// another crossfade replaces them; the sweep clips loop.
		goPlayer[selectedPlayer].animation.wrapMode = WrapMode.Loop;
		
		goPlayer[selectedPlayer].animation[jumpAnimStr].wrapMode = WrapMode.ClampForever;
		goPlayer[selectedPlayer].animation[surferJumpAnimStr].wrapMode = WrapMode.ClampForever;
		goPlayer[selectedPlayer].animation[jumpShoesAnimStr].wrapMode = WrapMode.ClampForever;
		goPlayer[selectedPlayer].animation[slideLeftAnimStr].wrapMode = WrapMode.ClampForever;
		goPlayer[selectedPlayer].animation[slideRightAnimStr].wrapMode = WrapMode.ClampForever;
		goPlayer[selectedPlayer].animation[sweepAnimStr].wrapMode = WrapMode.Loop;
		goPlayer[selectedPlayer].animation[surferSweepAnimStr].wrapMode = WrapMode.Loop;
		goPlayer[selectedPlayer].animation[dieAnimStr].wrapMode = WrapMode.ClampForever;

		_characterState = CharacterState.Run;
		_prevCharacterState = CharacterState.Run;
		
		// In legacy Animation higher layers take precedence: die (4) over jump (3) over slides and
		// sweeps (2) over the run, fly and ski clips left on layer 0.
		goPlayer[selectedPlayer].animation[dieAnimStr].layer = 4;
		goPlayer[selectedPlayer].animation[jumpAnimStr].layer = 3;
		goPlayer[selectedPlayer].animation[surferJumpAnimStr].layer = 3;
		goPlayer[selectedPlayer].animation[slideLeftAnimStr].layer = 2;
		goPlayer[selectedPlayer].animation[slideRightAnimStr].layer = 2;
		goPlayer[selectedPlayer].animation[sweepAnimStr].layer = 2;
		goPlayer[selectedPlayer].animation[surferSweepAnimStr].layer = 2;
		
		
		goPlayer[selectedPlayer].animation[jumpAnimStr].speed = 0.8f;
		goPlayer[selectedPlayer].animation[surferJumpAnimStr].speed = 2.2f;
		goPlayer[selectedPlayer].animation[jumpShoesAnimStr].speed = 1.2f;
		goPlayer[selectedPlayer].animation[slideRightAnimStr].speed = 1.2f;
		goPlayer[selectedPlayer].animation[slideLeftAnimStr].speed = 1.2f;
		goPlayer[selectedPlayer].animation[sweepAnimStr].speed = 1.4f;
		goPlayer[selectedPlayer].animation[surferSweepAnimStr].speed = 1.4f;
		
		for(int i=0;i<runAnimStr.Length;i++)
			goPlayer[selectedPlayer].animation[runAnimStr[i]].speed = 8f;
			
		goPlayer[selectedPlayer].animation[surfAnimStr].speed = 0.57f;
		goPlayer[selectedPlayer].animation[flyAnimStr].speed = 0.7f;
		goPlayer[selectedPlayer].animation[dieAnimStr].speed = 1.0f;

		goPlayer[selectedPlayer].animation.Stop();
		
	}
	void Update()
	{
		// Placed before the time-scale check, so Escape quits even while paused.
		if (Input.GetKeyDown(KeyCode.Escape))
		 	Application.Quit();
		// Any time scale other than 1 freezes the gameplay logic; FixedUpdate and LateUpdate
		// return early the same way.
		if(Time.timeScale != 1f)
		{
			return;
		}
		// Integer Random.Range(1,10) yields 1..9, so the target distance changes every 1 to 9
		// seconds.
		monsterChangeTime -= Time.deltaTime;
		if(monsterChangeTime < 0)
		{	
			monsterChangeTime = Random.Range(1,10);
			curMonsterDist = -Random.Range(1,10)*0.2f;
		}
		
		// Running moves along negative world z, so velocity.z sits near -speed. Once the grace
		// period is over, a value above -2 means the player has stalled and the run ends.
		if(controller.velocity.z > -2 && isDiedable == true && Time.timeScale == 1.0f)
		{
			for(int i = 0; i < goWindEffects.Length; i++)
			{
				goWindEffects[i].SetActive(false);
			}
			goGroundSmoke.SetActive(false);
			_characterState = CharacterState.Die;
			// With the move zeroed, LateUpdate applies only gravity from here on.
			moveDirection = new Vector3(0, 0, 0);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			BBScript.enabled = false;
			// Puts the monster 0.5 units along +z, behind the running direction, so it catches the
			// player.
			monsterObj.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.5f);
			
			// The stall condition stays true on every later frame, so isDead makes the ad, the
			// button hide and the death sequence happen once.
			if(isDead == false)
			{
				isDead = true;
				MyAdMobManager.ShowInterstital();
				PauseButton.SetActive(false);
				StartCoroutine(WaitForDieAnimationComplete());
			}
		}

		if(_characterState != CharacterState.Die)
		{
			Vector3 monsterLocPos = monsterObj.localPosition;
			// During fly or surf the monster drops back to local z -5; Lerp with deltaTime closes
			// roughly that fraction of the gap each frame.
			if(isFlyPowerOn || isSurfPowerOn)
			{
				monsterLocPos.z = Mathf.Lerp(monsterLocPos.z,-5f,1f * Time.deltaTime);	
			}else{
				monsterLocPos.z = Mathf.Lerp(monsterLocPos.z,curMonsterDist,1f * Time.deltaTime);	
			}
			monsterObj.localPosition = monsterLocPos;
			// Grounded frames rebuild the motion from scratch, which also drops leftover vertical
			// speed, and reset gravity unless flying.
			if(controller.isGrounded)
			{
				moveDirection = new Vector3(0, 0, 1);	
				if(!isFlyPowerOn)	
					gravity = 17f; // orignal gravity
				// move forward
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				
				// Outside a slide, the player's x snaps exactly to the lane value, the same values
				// GetTargetLaneX returns.
				if(_characterState != CharacterState.SlideLeft && _characterState != CharacterState.SlideRight && _characterState != CharacterState.Die)
				{
					_characterState = CharacterState.Run;
					
					if(mylan == 0)
					{
						temp = transform.position;
						temp.x = -0.02219102f;
						transform.position = temp;
					}
					else if(mylan == -1)
					{
						temp = transform.position;
						temp.x = 0.827809f;
						transform.position = temp;
					}
					else if(mylan == 1)
					{
						temp = transform.position;
						temp.x = -0.872191f;
						transform.position = temp;
					}
					
				}
			}
			if(isFlyPowerOn){
				isSpecialSweep = false;
			}
			
			// Landing after a down swipe in the air starts the sweep here; the flag is cleared on
			// this landing even when the state was neither Jump nor Run.
			if(isSpecialSweep == true && controller.isGrounded)
			{
				if(_characterState == CharacterState.Jump || _characterState == CharacterState.Run)
				{
					RandomNumGenerator = Random.Range(1, 3);//initilaze the variable 
					// Collapsing the collider to zero height at a low center lets the player pass
					// under obstacles; ResettingCharecterControllerCordinatesAfterSweep restores
					// it after 1.05 s.
					controller.center = new Vector3(controller.center.x, 0.065f, controller.center.z);
					controller.height = 0;
					_characterState = CharacterState.Sweep;
					StartCoroutine(ResettingCharecterControllerCordinatesAfterSweep());
					
					switch(mylan){
						case -1:
							sweep_LeftLane_Counter+=1;
							break;
						case 0:
							sweep_MiddleLane_Counter+=1;
							break;
						case 1:
							sweep_RightLane_Counter+=1;
							break;
					}
				}	
	 				isSpecialSweep = false;
			}
			
			
		    // Only the press is read here; the coroutine samples the pointer again 0.1 s later, so
		    // the swipe has to travel within that window.
		    if (Input.GetMouseButtonDown(0))
			{
		   		downXYCordinates = Input.mousePosition;
		    	StartCoroutine(GestureInputCoroutine());
			}				
		}	
		
		
	}

	/// <summary>
	/// Maps lanes -1, 0 and 1 to world x. Lane -1 sits at positive x, so a lower lane index means
	/// sliding toward +x; any other value falls back to the middle.
	/// </summary>
	float GetTargetLaneX()
	{
		if(mylan == -1)
		{
			return 0.827809f;
		}
		if(mylan == 0)
		{
			return -0.02219102f;
		}
		if(mylan == 1)
		{
			return -0.872191f;
		}
		return -0.02219102f;
	}
	
	void FixedUpdate()
	{
		if(Time.timeScale != 1f)
		{
			return;
		}
		// The camera target follows x and z but keeps the last grounded y while airborne unless
		// flying, so jumps do not move the camera up and down; smoke shows only on the ground.
		if(controller.isGrounded)
		{
			prevTargetHeight = transform.position.y;
			cameraTargetPos.position = new Vector3(transform.position.x, prevTargetHeight, transform.position.z);
			if(goGroundSmoke.activeSelf == false)
			{
				goGroundSmoke.SetActive(true);
			}
		}
		else
		{
			if(!isFlyPowerOn)
				cameraTargetPos.position = new Vector3(transform.position.x, prevTargetHeight, transform.position.z);
			if(goGroundSmoke.activeSelf == true)
			{
				goGroundSmoke.SetActive(false);
			}
		}
		
		// A sweep drops the height to 0; while flying, the collider goes straight back to the
		// normal 0.45 height.
		if(isFlyPowerOn && controller.height < 0.1f)
		{
			controller.center = new Vector3(controller.center.x, 0.2f, controller.center.z);
			controller.height = 0.45f;
		}
		
		// Slides move 0.15 per physics step and clamp at the target: going from the middle
		// (-0.022) to lane -1 (0.828) takes six steps, since five steps reach only 0.728.
		if(_characterState == CharacterState.SlideLeft)
		{
			Vector3 p = transform.position;
			p.x += 0.15f;
			if( p.x > targetLaneX)
			{
				p.x = targetLaneX;
				if(_prevCharacterState == CharacterState.Jump){
					_characterState = CharacterState.Jump;
				}else
				{
					_characterState = CharacterState.Run;
				}
			}
			transform.position = p;
		}
		// Mirror of SlideLeft: moves toward -x and clamps at the target lane.
		if(_characterState == CharacterState.SlideRight){
			Vector3 p = transform.position;
			p.x -= 0.15f;
			if(p.x < targetLaneX)
			{
				p.x = targetLaneX;
				if(_prevCharacterState == CharacterState.Jump){
					_characterState = CharacterState.Jump;
				}else
				{
					_characterState = CharacterState.Run;
				}
			}
			transform.position = p;
		}
		
	}
	void LateUpdate()
	{
		if(Time.timeScale != 1f)
		{
			return;
		}
		// Gravity is added before the move, so with the defaults a jump's upward 5.55 falls by 17
		// per second and reaches zero after about 0.33 s.
		moveDirection.y -= gravity * Time.deltaTime;

		controller.Move(moveDirection * Time.deltaTime);
		if(_characterState == CharacterState.Jump && isFlyPowerOn == false)
		{
			if(_characterState != CharacterState.SlideLeft && _characterState != CharacterState.SlideLeft && isFlyPowerOn == false)
			{
				// Power-ups pick the jump clip: super shoes first, then surf, then the plain jump.
				if(isSuperShosePowerOn == true){	
					goPlayer[selectedPlayer].animation.CrossFade(jumpShoesAnimStr);
				}else if (isSurfPowerOn == true){
					goPlayer[selectedPlayer].animation.CrossFade(surferJumpAnimStr);
				}else{
			
					goPlayer[selectedPlayer].animation.CrossFade(jumpAnimStr);
				}
				PlayeFootAudioSource.mute = true;
			}
		}
		if(_characterState == CharacterState.SlideRight && _characterState != CharacterState.Jump)
		{
			goPlayer[selectedPlayer].animation.CrossFade(slideRightAnimStr);
			PlayeFootAudioSource.mute = true;
		}
		if(_characterState == CharacterState.SlideLeft && _characterState != CharacterState.Jump)
		{
			goPlayer[selectedPlayer].animation.CrossFade(slideLeftAnimStr);
			PlayeFootAudioSource.mute = true;
		}
		if(_characterState == CharacterState.Sweep)
		{
			if(isSurfPowerOn == true){
				goPlayer[selectedPlayer].animation.CrossFade(surferSweepAnimStr);
			}else{
				goPlayer[selectedPlayer].animation.CrossFade(sweepAnimStr);
			}
			PlayeFootAudioSource.mute = true;
		}
		if(_characterState == CharacterState.Run && _characterState != CharacterState.Die)
		{
			if(isSurfPowerOn == true){
				goPlayer[selectedPlayer].animation.CrossFade(surfAnimStr);
				PlayeFootAudioSource.mute = true;
			}else if(isFlyPowerOn == true){
				goPlayer[selectedPlayer].animation.CrossFade(flyAnimStr);
				PlayeFootAudioSource.mute = true;
			}else{
				// Every 1 or 2 seconds a new random run clip is chosen; crossfading the same clip
				// each frame keeps it playing.
				runAnimSwitchTime-= Time.deltaTime;
				if(runAnimSwitchTime<0){
					runAnimSwitchTime = Random.Range(1,3);
					curRunAnimNo = Random.Range(0,runAnimStr.Length);
				}
				goPlayer[selectedPlayer].animation.CrossFade(runAnimStr[curRunAnimNo]);
				PlayeFootAudioSource.mute = false;
			}
		}
		else
		{
			// In any state other than Run, flying still forces the fly clip.
			if(isFlyPowerOn == true)
			{
				goPlayer[selectedPlayer].animation.CrossFade(flyAnimStr);
				PlayeFootAudioSource.mute = true;
			}
		}
	}
	
	
	
	
	Vector2 screenResolution;
	/// <summary>
	/// Classifies one press. The axis with the larger screen fraction wins, then the raw pixel
	/// delta on that axis must reach 3. Down minus up is positive when the pointer moved left or
	/// down.
	/// </summary>
	IEnumerator GestureInputCoroutine(){
    	yield return new WaitForSeconds (0.1f);

		upXYCordinates = Input.mousePosition;
    	changeDeltaXY = downXYCordinates - upXYCordinates;
		
		changeDeltaXYForUp_Down = changeDeltaXY;
		changeDeltaXYForUp_Down.x *= screenResolution.x;
		changeDeltaXYForUp_Down.y *= screenResolution.y;
		 
		upXYCordinates = Vector2.zero;
		downXYCordinates = Vector2.zero;
		if(Mathf.Abs(changeDeltaXYForUp_Down.x) > Mathf.Abs(changeDeltaXYForUp_Down.y))
		{
			
			if(changeDeltaXY.x >=  3f) 
			{
				// A leftward swipe lowers the lane index unless it is already -1; the rightward
				// branch raises it unless it is already 1.
				if(mylan >=0 ){
						mylan--;
					cntr = Max_cntr;
					_prevCharacterState = _characterState;
					_characterState = CharacterState.SlideLeft;
					targetLaneX = GetTargetLaneX();
				}
			}
			else if(changeDeltaXY.x <= -3f) 
			{
				if(mylan <= 0){
					mylan ++ ;
					cntr = Max_cntr;
					_prevCharacterState = _characterState;
					_characterState = CharacterState.SlideRight;
					targetLaneX = GetTargetLaneX();
				}
			}
			
			
			// Plays whenever the horizontal axis wins, even at an edge lane where no slide
			// started.
			AudioSource.PlayClipAtPoint(Slid_Sweep, transform.position, 0.5f);
		}else
		{
			if(isFlyPowerOn == false)
			{
				// Downward swipe: on the ground it starts a sweep and counts it per lane. In the
				// air it raises gravity to 100 to drop fast and leaves the sweep to Update on
				// landing.
				if(changeDeltaXY.y >= 3f) 
				{
					if(controller.isGrounded)
					{
						RandomNumGenerator = Random.Range(1, 3);//initilaze the variable 
						controller.center = new Vector3(controller.center.x, 0.065f, controller.center.z);
						controller.height = 0;
						_characterState = CharacterState.Sweep;
						StartCoroutine(ResettingCharecterControllerCordinatesAfterSweep());
						switch(mylan){
							case -1:
								sweep_LeftLane_Counter+=1;
								break;
							case 0:
								sweep_MiddleLane_Counter+=1;
								break;
							case 1:
								sweep_RightLane_Counter+=1;
								break;
						}
					}else
					{
						gravity = 100f;
						_characterState = CharacterState.Sweep;
						_characterState = CharacterState.Run;
						isSpecialSweep = true;
						AudioSource.PlayClipAtPoint(JumpClip, transform.position, 0.5f);
					}
				}			
				else if(changeDeltaXY.y <= -3f)
				{
					// An upward swipe jumps only from the ground and only when not already in
					// Jump; RunningAction then handles the apex hang.
					if( _characterState != CharacterState.Jump)
					{
						if(controller.isGrounded)
						{
							RandomNumGenerator = Random.Range(1, 4);
							moveDirection.y = jumpSpeed;
							_characterState = CharacterState.Jump;
							_prevCharacterState = CharacterState.Jump;
							StartCoroutine(RunningAction());
							AudioSource.PlayClipAtPoint(JumpClip, transform.position, 0.5f);
							switch(mylan){
								case -1:
									jump_LeftLane_Counter+=1;
									break;
								case 0:
									jump_MiddleLane_Counter+=1;
									break;
								case 1:
									jump_RightLane_Counter+=1;
									break;
							}
						}
					}
				}	
			}	
		}	
		
			changeDeltaXY = Vector2.zero;
			changeDeltaXYForUp_Down = Vector2.zero;
	}

	// moving player towards its target position
	void movePlayer ()
	{
		lerpMoving += (Time.deltaTime * 2f);
		transform.position = Vector3.MoveTowards(previousPosition, targetPosition, speedTomove * lerpMoving);
	}


	/// <summary>
	/// While the player rises, a return to Run aborts the coroutine and stops the clip. At the
	/// apex, gravity is zeroed for 0.2 s of hang time and then restored. If the state returns to
	/// Run during the hang, gravity is set to 50 instead, and the grounded branch of Update later
	/// resets it to 17.
	/// </summary>
	IEnumerator RunningAction( )
	{
		while(moveDirection.y > 0f) 
	   	{
			if(_characterState == CharacterState.Run)
			{
				goPlayer[selectedPlayer].animation.Stop();
				yield break;
			}
			yield return null;
		}

		float prevGravity = gravity;
		gravity = 0;
		float jumpideltime = 0f;
		while(jumpideltime < 0.2f)
		{
			jumpideltime += Time.deltaTime;
			if(_characterState == CharacterState.Run)
			{
				gravity = 50f;
				goPlayer[selectedPlayer].animation.Stop();
				yield break;
			}
			yield return null;
		}
		gravity = prevGravity;
	}

	
	/// <summary>
	/// Turns the smoke dense for the slide. After 1.05 s it restores the collider to height 0.45 at
	/// center y 0.2, returns to Run and stops the clip so LateUpdate crossfades into running.
	/// </summary>
	IEnumerator ResettingCharecterControllerCordinatesAfterSweep()
	{
		particleSmoke.startColor = smokeSlidingColor;
		yield return new WaitForSeconds (1.05f);
		particleSmoke.startColor = smokeRuniongColor;
		controller.center = new Vector3(controller.center.x, 0.2f, controller.center.z);
		controller.height = 0.45f;
		_characterState = CharacterState.Run;
		goPlayer[selectedPlayer].animation.Stop();
	}
	
	/// <summary>
	/// Public so other scripts can read it; StartGame seeds it with the saved start score.
	/// </summary>
	public static int scoreOfRun;

	/// <summary>
	/// Adds speedCasted times the multiplier only while moving forward faster than 2 units per
	/// second; for example 5 × 2 gives 10 points per tick with the 2x bonus. It re-schedules itself
	/// every 0.18 s either way, so after death it keeps running without adding points.
	/// </summary>
	void ScoreUpdationAtEveryHalfSecond(){
		
				
			if(controller.velocity.z < -2)
			{
				scoreOfRun = scoreOfRun + (speedCasted*ScoreMultiplierVariable2x);
				ScoreCounterText.text = string.Empty + scoreOfRun;
			}
			Invoke("ScoreUpdationAtEveryHalfSecond",0.18f);
	}
	/// <summary>
	/// Counts the run's coins into the game-over screen one per call, adding twice
	/// FetchedScoreMultiplier each time. With 3 coins and multiplier 4, three calls each add 8, and
	/// the fourth call sees 4 &gt; 3 and ends the chain.
	/// </summary>
	void ScoreCountingWithCoin(){
		i_coin_Counter++;
		
		if(i_coin_Counter<=CoinBehaviour_FakeCollider.coinCounter){
			scoreOfRun = scoreOfRun+(FetchedScoreMultiplier*2);
			RunScoreText.text ="<color=cyan>"+scoreOfRun+"</color>";
			CoinScoreText.text =string.Empty+ i_coin_Counter;
			TotalCoinText.text =string.Empty+ (lastTimeCoinCollection + i_coin_Counter);
			
			AudioSource.PlayClipAtPoint(CoinAudio, cam.transform.position,2f);
			
			Invoke("ScoreCountingWithCoin",0.001f);
		}	
	}
	/// <summary>
	/// Plays the kill and die clips with a 1.5 s camera shake, waits that long, then writes the
	/// results.
	/// </summary>
	IEnumerator WaitForDieAnimationComplete()
	{
		Prefs.Save();
		PlayeFootAudioSource.mute = true;
		BullRunningAnimationScript.enabled = false;
		bull.CrossFade(BullKill.name);
		iTween.ShakePosition(cam, new Vector3(0.030f, 0.030f,0), 1.5f);
		goPlayer[selectedPlayer].animation.CrossFade(dieAnimStr);		
		yield return new WaitForSeconds(1.5f);
		
		BegScoreText.text ="X "+CoinBag_Collected_Counter;
		CoinScoreText.text ="0";
		RunScoreText.text ="<color=cyan>"+scoreOfRun+"</color>";
		if(Prefs.GetInt("TotalCoins",out intPrefsVal))//get total coins
		{	
			lastTimeCoinCollection = intPrefsVal;
			
			TotalCoinText.text =string.Empty + intPrefsVal;
			// New total = saved total + run coins + 100 per coin bag + bonus coins; for example
			// 500 + 40 + 2 bags + 10 gives 750. The text still shows the old total, which
			// ScoreCountingWithCoin counts up from.
			intPrefsVal =intPrefsVal+CoinBehaviour_FakeCollider.coinCounter+(CoinBag_Collected_Counter*100)+(SpecialObjectManager.BonusCoinsAfterObjecCollection);
			TotalCoinTextAtShopScreen.text =string.Empty+intPrefsVal;
			Prefs.SetInt("TotalCoins", intPrefsVal);
		}
		if(Prefs.GetInt("TotalRun",out intPrefsVal) && Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal_1))
		{
			FetchedScoreMultiplier = intPrefsVal_1;
			// The lifetime run total adds the run score plus twice the multiplier per coin, the
			// same sum later sent to the leaderboard.
			intPrefsVal =intPrefsVal+scoreOfRun+CoinBehaviour_FakeCollider.coinCounter*(FetchedScoreMultiplier*2);
			Prefs.SetInt("TotalRun",intPrefsVal);
		}
		//Missions			
		if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal))
		{
			if(intPrefsVal <=30){
				switch(intPrefsVal){
					// Each set compares this run's counters with saved targets and stores a flag
					// of 1 for each mission met. Flags are only cleared when all three are done,
					// so the missions of a set can be finished over several runs.
					case 1: case 6: case 11: case 16: case 21: case 26 :
						
						if(Prefs.GetInt("Collect_Megnet_Counter",out intPrefsVal))
						{
							if(Megnet_Collected_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_1_Completion",1);
						}
												
						if(Prefs.GetInt("Jump_Right_Counter",out intPrefsVal))
						{
							if(jump_RightLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_2_Completion",1);
						}
						
						if(Prefs.GetInt("Distance_OneRun_Counter",out intPrefsVal))
						{
							if(scoreOfRun >= intPrefsVal)
								Prefs.SetInt("Mission_3_Completion",1);
						}
						Prefs.Save();
						checkForAllThreeMissionComplition();
						break;
					case 2: case 7:   case 12: case 17: case 22  : case 27 :
						if(Prefs.GetInt("Collect_SurfBoard_Counter",out intPrefsVal))
						{
							if(SurfBoard_Collected_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_1_Completion",1);
						}
												
						if(Prefs.GetInt("Jump_Left_Counter",out intPrefsVal))
						{
							if(jump_LeftLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_2_Completion",1);
						}
						
						// Coin_highScore is read before it is updated below, so this mission needs
						// more coins than the best from earlier runs.
						if(Prefs.GetInt("Coin_highScore",out intPrefsVal))
						{
							if(CoinBehaviour_FakeCollider.coinCounter > intPrefsVal)
								Prefs.SetInt("Mission_3_Completion",1);
						}
						Prefs.Save();
						checkForAllThreeMissionComplition();
						break;
					case 3: case 8:   case 13:  case 18: case 23 : case 28 :
						if(Prefs.GetInt("Collect_SuperShoes_Counter",out intPrefsVal))
						{
							if(SuperShose_Collected_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_1_Completion",1);
						}
												
						if(Prefs.GetInt("Jump_Middle_Counter",out intPrefsVal))
						{
							if(jump_MiddleLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_2_Completion",1);
						}
						
						if(Prefs.GetInt("Sweep_Middle_Counter",out intPrefsVal))
						{
							if(sweep_MiddleLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_3_Completion",1);
						}
						Prefs.Save();
						checkForAllThreeMissionComplition();
						break;
					case 4: case 9: case 14: case 19: case 24 : case 29 :
						if(Prefs.GetInt("Collect_CapCopter_Counter",out intPrefsVal))
						{
							if(CapCopter_Collected_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_1_Completion",1);
						}
												
						if(Prefs.GetInt("Sweep_Right_Counter",out intPrefsVal))
						{
							if(sweep_RightLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_2_Completion",1);
						}
						
						if(Prefs.GetInt("CoinCollection_OneRun_Counter",out intPrefsVal))
						{
							if(CoinBehaviour_FakeCollider.coinCounter >= intPrefsVal)
								Prefs.SetInt("Mission_3_Completion",1);
						}
						Prefs.Save();
						checkForAllThreeMissionComplition();
						break;
					case 5: case 10: case 15: case 20: case 25 : case 30 :
						if(Prefs.GetInt("Collect_ScoreMultiplier_Counter",out intPrefsVal))
						{
							if(ScoreMultiplier_Collected_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_1_Completion",1);
						}
												
						if(Prefs.GetInt("Sweep_Left_Counter",out intPrefsVal))
						{
							if(sweep_LeftLane_Counter >= intPrefsVal)
								Prefs.SetInt("Mission_2_Completion",1);
						}
						
						// Run_highScore is read before the high-score update below, so this
						// compares against the best from earlier runs.
						if(Prefs.GetInt("Run_highScore",out intPrefsVal))
						{
							if((scoreOfRun+CoinBehaviour_FakeCollider.coinCounter*(FetchedScoreMultiplier*2)) > intPrefsVal)
								Prefs.SetInt("Mission_3_Completion",1);
						}
						Prefs.Save();
						checkForAllThreeMissionComplition();
						break;
				}
				}
		}
		if(Prefs.GetInt("Coin_highScore",out intPrefsVal)){
			if(CoinBehaviour_FakeCollider.coinCounter > intPrefsVal)
				Prefs.SetInt("Coin_highScore",CoinBehaviour_FakeCollider.coinCounter);
		}
		
		// Each coin counts as twice the multiplier on top of the run score; a new high score
		// replaces this value with the same sum.
		int LeaderboardScore = scoreOfRun+CoinBehaviour_FakeCollider.coinCounter*(FetchedScoreMultiplier*2);
		
		// A new best shows the high-score scene, and its flag also skips the coin count-up below.
		if(Prefs.GetInt("Run_highScore",out intPrefsVal) && (scoreOfRun+CoinBehaviour_FakeCollider.coinCounter*(FetchedScoreMultiplier*2) > intPrefsVal))
		{
			intPrefsVal =scoreOfRun+CoinBehaviour_FakeCollider.coinCounter*(FetchedScoreMultiplier*2);
			Prefs.SetInt("Run_highScore",intPrefsVal);
			HighScoreTextAtHiScoreScreen.text =string.Empty + intPrefsVal;
			highScoreScene.SetActive(true);
			isHighScoreCreated = true;
			
			AudioSource.PlayClipAtPoint(highScoreClip, cam.transform.position,5f);
			
			LeaderboardScore = intPrefsVal;
		}
		
		// These two keys are only overwritten when they can already be read.
		if(Prefs.GetInt("SpecialPowerListNumber",out intPrefsVal))
		{
			Prefs.SetInt("SpecialPowerListNumber",SpecialObjectManager.SelectedListNumber);
		}
		if(Prefs.GetInt("SpecialPowerObjCounter",out intPrefsVal))
		{
			Prefs.SetInt("SpecialPowerObjCounter",SpecialObjectManager.SpecialObjectsCounter);
		}
		
		Prefs.Save();
		if(PauseTime_GUI.isSoundOn)
			AudioListener.volume = 0.3f;
		
		SecondaryCam.transform.position = SecCameraAtGameOverScreenPosition.position;
		
		if(!isHighScoreCreated)
		{
			goGameOverPlayer.SetActive(true);
			Invoke("ScoreCountingWithCoin",0.7f);			
		}
		PauseTime_GUI.CurrentScreenNumber = 7;
			GLeaderboard.SubmitScore(ConstSocial.LeaderboardID,LeaderboardScore);
	}
	
	/// <summary>
	/// Invoked by name 2 s after OnEnable or StartGame; ends the grace period.
	/// </summary>
	void WaitForDiableTrueCoroutine()
	{
	
		isDiedable = true;
	}
	
	/// <summary>
	/// When all three mission flags read 1, raises CurrentScoreMultiplier by one and clears the
	/// flags for the next set; a key that cannot be read at any step leaves everything unchanged.
	/// The death sequence calls it once per run, so from there the level rises by at most one.
	/// </summary>
	public void checkForAllThreeMissionComplition()
	{
		if(Prefs.GetInt("Mission_1_Completion",out intPrefsVal))
		{
			if(intPrefsVal == 1)
			{
				if(Prefs.GetInt("Mission_2_Completion",out intPrefsVal))
				{
					if(intPrefsVal == 1)
					{
						if(Prefs.GetInt("Mission_3_Completion",out intPrefsVal))
						{
							if(intPrefsVal == 1)
							{
								if(Prefs.GetInt("CurrentScoreMultiplier",out intPrefsVal))
								{
									intPrefsVal += 1;
									Prefs.SetInt("CurrentScoreMultiplier",intPrefsVal);
									
									Prefs.SetInt("Mission_1_Completion",0);
									Prefs.SetInt("Mission_2_Completion",0);
									Prefs.SetInt("Mission_3_Completion",0);
								}
							
							}
						}
					}
				}
			}
		}
	}
}
