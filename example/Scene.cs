// The host's part: builds the game's scene as its scene file would hold it, on the engine stand-in.
// Art is blank placeholders: empty meshes, named clips, textures and sounds.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the game's whole scene in code under one root object: screen anchors for the GUI camera,
/// the two cameras, the player with its five character models and power-up attachments, every GUI
/// screen with its buttons and texts, fourteen track segments, the pickups and special objects, and
/// the manager scripts. Build resets the engine host and static state first, so each call starts
/// from an empty world. Load creates objects through the small helpers, then assigns each script's
/// public fields to them. The root stays inactive until every field is set. Pickup, CoinList and
/// CoinPositions reach fields by name through reflection.
/// </summary>
public class Scene
{
	/// <summary>
	/// GuiCamera starts at the main screen anchor. Commands.Tap uses it to turn object positions
	/// into screen points, so only objects in front of it and inside the screen can be tapped.
	/// </summary>
	public Camera GuiCamera, MainCamera;
	public GameObject Player;
	public PlayerMove_V_2 PlayerScript;
	PauseTime_GUI Gui;
	TapToStart TapToStart;
	public RandamMapGenerator MapGenerator;
	public PowerManagerScript Powers;
	public SpecialObjectManager SpecialObjects;
	ExitPopManager ExitPopup;
	public Material MainPlayerMaterial;
	public GameObject GameOverPlayer, HighScoreScene;
	/// <summary>
	/// Order is magnet, shoes, surf, cap copter, two-x. Commands.Show pairs each index with
	/// BarFullScales by position, so reordering either array makes the percentages read the wrong
	/// field.
	/// </summary>
	public GameObject[] PowerBars = new GameObject[5];
	/// <summary>
	/// Filled in creation order, the same order and objects as MapGenerator.myListOfMaps, with
	/// index i holding segment "Map" + (i + 1).
	/// </summary>
	public List<GameObject> Segments = new List<GameObject>();

	/// <summary>
	/// Five names, one per character model. Gui.PlayerNameList copies them, and one texture per
	/// name is added to Gui.AllPlayerTexturesList.
	/// </summary>
	static readonly string[] PlayerNames = { "Max", "Rio", "Zed", "Kai", "Lou" };
	/// <summary>
	/// Three lane x offsets. Index 1 equals the player's starting x, and the coins and obstacles
	/// are placed in that lane.
	/// </summary>
	static readonly Vector3[] Lanes = { new Vector3(0.827809f, 0, 0), new Vector3(-0.02219102f, 0, 0), new Vector3(-0.872191f, 0, 0) };
	/// <summary>
	/// Obj puts every object created with a null parent under this root, so activating it at the
	/// end of Load activates the whole scene at once.
	/// </summary>
	GameObject root;

	/// <summary>A fresh start of the game: an empty world, the prefs in prefsFolder, the scene loaded.</summary>
	public static Scene Build(string prefsFolder, int seed)
	{
		// Reset runs before any object is created, so nothing built here lands in a world left by
		// an earlier Build. Program passes a null folder and seed 1.
		EngineHost.Reset(prefsFolder, seed);
		// Runs before the scene's scripts are created, so they start from the static values it
		// restores rather than from an earlier run's.
		StaticState.Restore();
		Scene s = new Scene();
		s.Load();
		return s;
	}

	/// <summary>
	/// A null parent means the root. localPosition is relative to the parent, so an object on a
	/// screen is placed as an offset from that screen's anchor.
	/// </summary>
	GameObject Obj(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? root.transform : parent;
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>
	/// Adds only a MeshRenderer and returns the same object, so it can wrap an Obj call inline.
	/// </summary>
	static GameObject Mesh(GameObject go)
	{
		go.AddComponent<MeshRenderer>();
		return go;
	}

	/// <summary>
	/// z 10 puts the button ten units in front of its screen anchor, and the 0.9 by 0.5 box
	/// collider gives it a hit area.
	/// </summary>
	GameObject Button(string name, Transform screen, float x, float y)
	{
		GameObject go = Mesh(Obj(name, screen, new Vector3(x, y, 10)));
		go.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.5f, 0.1f);
		return go;
	}

	/// <summary>
	/// z 10.2 sits just behind buttons at z 10, so a text at the same x and y as a button is drawn
	/// under it.
	/// </summary>
	TextMesh Text(string name, Transform parent, float x, float y, string text)
	{
		GameObject go = Mesh(Obj(name, parent, new Vector3(x, y, 10.2f)));
		TextMesh t = go.AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// Names are numbered from 1 and stacked 0.1 apart in y. For example, Children("Player", p, 5,
	/// false) gives Player1 to Player5 at y 0, 0.1, 0.2, 0.3 and 0.4.
	/// </summary>
	GameObject[] Children(string name, Transform parent, int count, bool mesh)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			list[i] = Obj(name + (i + 1), parent, new Vector3(0, 0.1f * i, 0));
			if (mesh) Mesh(list[i]);
		}
		return list;
	}

	static AudioClip Clip(string name) { return new AudioClip(name); }

	void Load()
	{
		root = new GameObject("Scene");
		// Kept inactive while components are added and wired, so none of them is activated before
		// its fields are assigned.
		root.SetActive(false);

		// Screens: one anchor each for the GUI camera, named objects in front of it.
		Transform main = Obj("MainScreen", null, new Vector3(20, 0, 0)).transform;
		// Screens sit ten units apart along x, from 20 to 70 plus help at 100. The character and
		// shop screens have their own positions.
		Transform play = Obj("GamePlayScreen", null, new Vector3(30, 0, 0)).transform;
		Transform pause = Obj("PauseScreen", null, new Vector3(40, 0, 0)).transform;
		Transform settings = Obj("SettingScreen", null, new Vector3(50, 0, 0)).transform;
		Transform me = Obj("MeScreen", null, new Vector3(79.7303f, -0.1940739f, 45.61606f)).transform;
		Transform shop = Obj("ShopScreen", null, new Vector3(88.40446f, -0.1940739f, 45.61606f)).transform;
		Transform mission = Obj("MissionScreen", null, new Vector3(60, 0, 0)).transform;
		Transform gameOver = Obj("GameOverScreen", null, new Vector3(70, 0, 0)).transform;
		Transform help = Obj("HelpScreen", null, new Vector3(100, 0, 0)).transform;

		// The GUI camera starts at the main screen anchor, so the main screen is the one shown
		// first. Depth 1 draws it after the main camera.
		GameObject guiCam = Obj("GUICamera", null, main.position);
		GuiCamera = guiCam.AddComponent<Camera>();
		GuiCamera.depth = 1;
		GameObject mainCam = Obj("Main Camera", null, new Vector3(-0.09534736f, 0.9897064f, 73.19328f));
		// The MainCamera tag lets lookups of the main camera by tag find this object.
		mainCam.tag = "MainCamera";
		MainCamera = mainCam.AddComponent<Camera>();
		CameraSystem follow = mainCam.AddComponent<CameraSystem>();
		CameraLookAtPlayer look = mainCam.AddComponent<CameraLookAtPlayer>();

		// The player, its five characters and what they wear.
		Player = Obj("MymanCube", null, new Vector3(-0.02219102f, 0.025f, 72.25043f));
		// The player is turned 180 degrees about y and starts in the middle lane.
		Player.transform.eulerAngles = new Vector3(0, 180, 0);
		CharacterController controller = Player.AddComponent<CharacterController>();
		controller.center = new Vector3(0, 0.2f, 0);
		controller.height = 0.45f;
		controller.radius = 0.1f;
		AudioSource foot = Player.AddComponent<AudioSource>();
		Animation intro = Player.AddComponent<Animation>();
		PlayerScript = Player.AddComponent<PlayerMove_V_2>();
		// Starts disabled. The same script is handed to TapToStart, Gui, the high-score scene and
		// the map generator below.
		PlayerScript.enabled = false;
		// Lowercase "playerPosition" does not start with "Player", so Commands.Model never
		// mistakes it for a character model.
		Transform playerPosition = Obj("playerPosition", Player.transform, new Vector3(0, 0.3f, 0)).transform;
		MainPlayerMaterial = new Material(new Shader("Diffuse"));
		MainPlayerMaterial.name = "MainPlayerMaterial";
		// Children Player1 to Player5 on the player. Only Player1 is left active, and
		// Commands.Model returns the first active child whose name starts with "Player".
		GameObject[] characters = Children("Player", Player.transform, 5, false);
		foreach (GameObject c in characters)
		{
			// All five characters share one material instance, also used by GameOverPlayer and
			// handed to Gui.
			c.AddComponent<MeshRenderer>().sharedMaterial = MainPlayerMaterial;
			c.AddComponent<Animation>();
			c.SetActive(c == characters[0]);
		}
		// Five of each attachment, numbered 1 to 5 like the characters. Both the power manager and
		// the player script receive these arrays.
		GameObject[] shoeL = Children("Shoe_L", Player.transform, 5, true), shoeR = Children("Shoe_R", Player.transform, 5, true);
		GameObject[] magnets = Children("MagnetInHand", Player.transform, 5, true), boards = Children("SurfBoard", Player.transform, 5, true);
		GameObject capCopter = Mesh(Obj("CapCopter", Player.transform, new Vector3(0, 0.5f, 0)));
		GameObject bull = Obj("Bull", Player.transform, new Vector3(0, 0, -0.5f));
		Animation bullAnimation = bull.AddComponent<Animation>();
		BullBehaviours bullScript = bull.AddComponent<BullBehaviours>();
		// CameraTarget is created at the root with a copy of the player's position, so it does not
		// move with the player. PlayerScript receives it as cameraTargetPos.
		GameObject cameraTarget = Obj("CameraTarget", null, Player.transform.position);
		GameObject smoke = Obj("GroundSmoke", Player.transform, Vector3.zero);
		smoke.AddComponent<ParticleSystem>();
		GameObject[] wind = Children("WindEffect", Player.transform, 2, false);
		GameObject scarySet = Mesh(Obj("ScarySet", null, new Vector3(0, 0, 74)));
		GameObject fireworks = Obj("FireWorks", null, new Vector3(0, 1, 70));
		ParticleEmitter emitter = fireworks.AddComponent<ParticleEmitter>();

		// Main screen, with the exit popup in front of it.
		Button("TapToStartText", main, 0, -2.5f);
		Button("LeaderboardButton", main, -1.5f, 4);
		Button("SettingButton", main, 1.5f, 4);
		Button("MeButton", main, -1.5f, 2.5f);
		Button("ShopButton", main, 0, 2.5f);
		Button("MissionButton", main, 1.5f, 2.5f);
		TextMesh runHighScore = Text("RunHighScoreText", main, 0, 1, "");
		// TransparentBG is the exit popup's background, larger than the screen at 8 by 12, and
		// starts inactive with the popup.
		GameObject transparentBG = Mesh(Obj("TransparentBG", main, new Vector3(0, 0, 6)));
		transparentBG.AddComponent<BoxCollider>().size = new Vector3(8, 12, 0.1f);
		transparentBG.SetActive(false);
		GameObject popup = Mesh(Obj("ExitPopUp", main, new Vector3(0, 0, 5)));
		popup.SetActive(false);
		GameObject exitManagerObj = Obj("ExitManager", null, Vector3.zero);
		ExitPopup = exitManagerObj.AddComponent<ExitPopManager>();
		ExitPopup.MainPopUp = popup.transform;
		ExitPopup.TranspernetBG = transparentBG;
		ExitPopup.TargetScale = popup.transform;
		foreach (string name in new string[] { "YesToExitPopUp", "NoToExitPopUp" })
		{
			// The first letter picks the side: "YesToExitPopUp" goes to x -0.8 and "NoToExitPopUp"
			// to x 0.8, both 0.1 in front of the popup.
			GameObject b = Mesh(Obj(name, popup.transform, new Vector3(name[0] == 'Y' ? -0.8f : 0.8f, 0, -0.1f)));
			b.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.5f, 0.1f);
			ExitPopUpSelecton sel = b.AddComponent<ExitPopUpSelecton>();
			sel.DefaultColor = Color.white;
			sel.TouchedColor = new Color(1, 0.8f, 0.2f, 1);
			sel.EPM = ExitPopup;
		}
		// ExitManager shares its object with ExitPopManager. Its PT_GUI is set only once Gui
		// exists, near the end of Load.
		ExitManager exitManager = exitManagerObj.AddComponent<ExitManager>();
		exitManager.EPM = ExitPopup;
		exitManager.BGCollider = transparentBG;

		// Game play screen: the run's texts, the pause button, the power bars.
		GameObject pauseButton = Button("PauseButton", play, 2.5f, 5);
		TextMesh scoreText = Text("ScoreCounterText", play, -2, 5, "0");
		TextMesh coinText = Text("CoinCounterText", play, -2, 4.4f, "0");
		TextMesh multiplierText = Text("ScoreMultiplierText", play, 0, 5, "1x");
		// The countdown text starts inactive, showing "3".
		GameObject seconds = Text("SecondsText", play, 0, 1, "3").gameObject;
		seconds.SetActive(false);
		GameObject[] bars = PowerBars;
		string[] barNames = { "MagnetBar", "ShoesBar", "SurfBar", "CapCopterBar", "TwoXBar" };
		for (int i = 0; i < 5; i++)
		{
			// Bars stack down from y -1 in steps of 0.6, ending at -3.4. Each has one "Scale"
			// child at index 0, which the power manager and Commands.Show both read with
			// GetChild(0).
			bars[i] = Obj(barNames[i], play, new Vector3(-2.5f, -1 - 0.6f * i, 10));
			Mesh(Obj("Scale", bars[i].transform, Vector3.zero));
			bars[i].SetActive(false);
		}

		// Pause screen.
		Button("ResumeButton", pause, 0, 3);
		Button("GoHomeButton", pause, -1.5f, 4.5f);
		// Several screens reuse names such as SettingButton and GoHomeButton. Commands.Tap tells
		// them apart only by which one the GUI camera currently shows.
		Button("SettingButton", pause, 1.5f, 4.5f);

		// Settings and help.
		Button("GoHomeButton", settings, -1.5f, 4.5f);
		// Sound on and off buttons share one position, and only the on button starts active.
		GameObject soundOn = Button("Sound_OnButtion", settings, 0, 2);
		GameObject soundOff = Button("Sound_OffButtion", settings, 0, 2);
		soundOff.SetActive(false);
		TextMesh soundState = Text("SoundStateText", settings, 0, 1.2f, "<color=yellow>Sound On </color>");
		GameObject settingsBack = Button("BackButton", settings, 1.5f, 4.5f);
		Button("Help_Buttion", settings, 0, 0);
		// BackDoorButton gets a mesh but no collider, unlike the buttons made by Button.
		GameObject backDoor = Mesh(Obj("BackDoorButton", settings, new Vector3(0, -4, 10)));
		Button("BackButton", help, 1.5f, 4.5f);

		// Character screen.
		Button("GoHomeButton", me, -1.5f, 4.5f);
		GameObject previous = Button("PlayerPreviousButton", me, -2, 0);
		GameObject next = Button("PlayerNextButton", me, 2, 0);
		Button("SelectPlayer", me, 0, -2);
		TextMesh selectedText = Text("isPlayerSelectedText", me, 0, -2.6f, "select");
		TextMesh playerNo = Text("PlayerNo", me, 0, 2, "");
		TextMesh coinsAtMe = Text("TotalCoinAtMeScreen", me, 1.5f, 3.5f, "");
		List<GameObject> previews = new List<GameObject>(), buyPlayer = new List<GameObject>();
		for (int i = 0; i < 5; i++)
		{
			// One preview per character, all inactive at start.
			GameObject p = Mesh(Obj("PlayerPreview" + (i + 1), me, new Vector3(0, 0.5f, 11)));
			p.SetActive(false);
			previews.Add(p);
			// The first character has no buy button, so buyPlayer holds four entries, for players
			// 2 to 5.
			if (i == 0) continue;
			GameObject buy = Button("BuyPlayer_" + (i + 1), me, 0, -2);
			// z 9.9 puts the buy button just in front of SelectPlayer, which shares its x and y at
			// z 10.
			buy.transform.localPosition = new Vector3(0, -2, 9.9f);
			buy.SetActive(false);
			buyPlayer.Add(buy);
		}
		// Sits directly under the root rather than on a screen, at the root's origin.
		GameObject notEnough = Text("NotEnoughCoins", root.transform, 0, 0, "Not enough coins").gameObject;
		notEnough.AddComponent<InAppPurchaseIndicatorParticle>().Text3D = notEnough.GetComponent<TextMesh>();

		// Shop: the power-ups tab with the five upgrades, and the store tab.
		Button("GoHomeButton", shop, -1.5f, 4.5f);
		Button("_PowerUpsButton", shop, -1, 3.5f);
		Button("_StoreButton", shop, 1, 3.5f);
		Transform tabIndicator = Obj("SelectedTabIndicator", shop, new Vector3(0, 3.2f, 10)).transform;
		TextMesh coinsAtShop = Text("TotalCoinAtShopScreen", shop, 1.5f, 5, "");
		GameObject powerUpsTab = Obj("PowerUpsTab", shop, Vector3.zero), storeTab = Obj("StoreTab", shop, Vector3.zero);
		// This order starts with cap copter, unlike PowerBars, which starts with magnet. The Gui
		// assignments further down follow this order by index.
		string[] upgrades = { "CAPCOPTER", "MAGNET", "SUPERSHOES", "SURFBOARD", "DOUBLERUN" };
		GameObject[] buyButtons = new GameObject[5];
		TextMesh[] costs = new TextMesh[5];
		List<GameObject>[] upgradeBars = new List<GameObject>[5];
		for (int i = 0; i < 5; i++)
		{
			float y = 2 - 1.2f * i;
			buyButtons[i] = Button("Buy_" + upgrades[i], powerUpsTab.transform, 2, y);
			costs[i] = Text("Cost_" + upgrades[i], powerUpsTab.transform, 2, y - 0.5f, "");
			upgradeBars[i] = new List<GameObject>();
			// Four upgrade bars per power-up, at x -2, -1.5, -1 and -0.5 on that row, all inactive
			// at start.
			for (int j = 0; j < 4; j++)
			{
				GameObject bar = Mesh(Obj("UpgradeBar_" + upgrades[i] + (j + 1), powerUpsTab.transform, new Vector3(-2 + 0.5f * j, y, 10)));
				bar.SetActive(false);
				upgradeBars[i].Add(bar);
			}
		}
		GameObject removeAds = Button("RemoveAdsButton", storeTab.transform, 0, 0);
		TextMesh removeAdsText = Text("RemoveAdsStatusText", storeTab.transform, 0, -0.6f, "");
		// The store tab starts hidden, leaving the power-ups tab visible.
		storeTab.SetActive(false);

		// Missions: the mission screen and the pause screen each show the current set.
		TextMesh[] missionTexts = new TextMesh[3], pauseMissionTexts = new TextMesh[3];
		GameObject[] missionMarks = new GameObject[3], pauseMissionMarks = new GameObject[3];
		// Each mission slot gets a text and a done mark on the mission screen and a second pair on
		// the pause screen, one unit lower per slot. Every mark starts inactive.
		for (int i = 0; i < 3; i++)
		{
			missionTexts[i] = Text("Mission_" + (i + 1) + "_Text", mission, 0, 3 - i, "");
			missionMarks[i] = Mesh(Obj("Mission_" + (i + 1) + "_Done", mission, new Vector3(-2.5f, 3 - i, 10)));
			pauseMissionTexts[i] = Text("Mission_" + (i + 1) + "_P_Text", pause, 0, 1 - i, "");
			pauseMissionMarks[i] = Mesh(Obj("Mission_" + (i + 1) + "_P_Done", pause, new Vector3(-2.5f, 1 - i, 10)));
			missionMarks[i].SetActive(false);
			pauseMissionMarks[i].SetActive(false);
		}
		Button("GoHomeButton", mission, -1.5f, 4.5f);
		TextMesh nextReward = Text("Mission_NextReward_Text", mission, 0, -1, "");
		TextMesh pauseNextReward = Text("Mission_NextReward_P_Text", pause, 0, -2, "");
		TextMesh missionSet = Text("MissionSetNumber", mission, 0, 4.5f, "");
		GameObject allDone = Mesh(Obj("AllMissionsCompleted", mission, new Vector3(0, -2, 10)));
		GameObject allDonePause = Mesh(Obj("AllMissionsCompletedAtPause", pause, new Vector3(0, -3, 10)));
		allDone.SetActive(false);
		allDonePause.SetActive(false);

		// Game over, with the high-score scene in front of it.
		Button("RateUsButton", gameOver, -1.5f, -3);
		Button("GameOverLeaderboardButton", gameOver, 0, -3);
		Button("GoShopButton", gameOver, 1.5f, -3);
		Button("GoHomeButton", gameOver, -1.5f, 4.5f);
		Button("ReplayButton", gameOver, 0, -4.5f);
		TextMesh totalCoinText = Text("TotalCoinText", gameOver, 0, 3, "");
		TextMesh runScoreText = Text("RunScoreText", gameOver, 0, 2.4f, "");
		TextMesh coinScoreText = Text("CoinScoreText", gameOver, 0, 1.8f, "");
		TextMesh bagScoreText = Text("BagScoreText", gameOver, 0, 1.2f, "");
		GameOverPlayer = Obj("GameOverPlayer", gameOver, new Vector3(0, -1, 11));
		GameOverPlayer.AddComponent<MeshRenderer>().sharedMaterial = MainPlayerMaterial;
		GameOverPlayerAnimation gameOverAnimation = GameOverPlayer.AddComponent<GameOverPlayerAnimation>();
		// Five numbered GameOverPlayer children, one per character, go to the game-over animation
		// script.
		gameOverAnimation.goPlayer = Children("GameOverPlayer", GameOverPlayer.transform, 5, true);
		HighScoreScene = Mesh(Obj("HighScoreScene", gameOver, new Vector3(0, 0, 8)));
		HighScoreScene.AddComponent<BoxCollider>().size = new Vector3(8, 12, 0.1f);
		TextMesh highScoreText = Text("HighScoreText", HighScoreScene.transform, 0, 2, "");
		// Moved 0.1 toward the camera so it is drawn in front of the high-score scene's own
		// surface.
		highScoreText.transform.localPosition = new Vector3(0, 2, -0.1f);
		AfterHighScoreScript afterHighScore = HighScoreScene.AddComponent<AfterHighScoreScript>();
		afterHighScore.playerScript = PlayerScript;
		HighScoreAnim highScoreAnim = HighScoreScene.AddComponent<HighScoreAnim>();
		// Five HighScorePlayer children with an Animation each, but no mesh.
		highScoreAnim.goPlayer = Children("HighScorePlayer", HighScoreScene.transform, 5, false);
		foreach (GameObject p in highScoreAnim.goPlayer) p.AddComponent<Animation>();
		HighScoreScene.SetActive(false);

		// The track: 14 segments, each with a floor, an end trigger, coins, an obstacle and
		// anchors for the pickups.
		GameObject mapObj = Obj("MapGenerator", null, Vector3.zero);
		MapGenerator = mapObj.AddComponent<RandamMapGenerator>();
		StarEffectPool stars = Obj("StarEffectPool", null, Vector3.zero).AddComponent<StarEffectPool>();
		string[] spots = { "MagnetSpot", "ShoesSpot", "SurfSpot", "CapCopterSpot", "TwoXSpot", "CoinBagSpot" };
		List<GameObject>[] spotLists = new List<GameObject>[6];
		for (int k = 0; k < 6; k++) spotLists[k] = new List<GameObject>();
		List<Rigidbody> ceilings = new List<Rigidbody>();
		// Segments start at z 200 and are 100 apart, ending at z 1500.
		for (int i = 0; i < 14; i++)
		{
			GameObject seg = Obj("Map" + (i + 1), null, new Vector3(0, 0, 200 + 100 * i));
			Segments.Add(seg);
			MapGenerator.myListOfMaps.Add(seg);
			GameObject floor = Mesh(Obj("Floor", seg.transform, Vector3.zero));
			BoxCollider floorBox = floor.AddComponent<BoxCollider>();
			// Center z 50 with length 100 covers the segment from local z 0 to 100.
			floorBox.center = new Vector3(0, -0.5f, 50);
			floorBox.size = new Vector3(3, 1, 100);
			// A trigger near each segment's start carries the segment's index i in myMapID.
			GameObject end = Obj("MapEnd", seg.transform, new Vector3(0, 1.5f, 1));
			BoxCollider endBox = end.AddComponent<BoxCollider>();
			endBox.isTrigger = true;
			endBox.size = new Vector3(3, 4, 0.5f);
			CallingMapGenerationFunctionRandom trigger = end.AddComponent<CallingMapGenerationFunctionRandom>();
			trigger.myMapID = i;
			trigger.PlayeFootAudioSource = foot;
			// CoinList returns the generator's own list, so the coins added below land in that
			// field.
			List<GameObject> coins = CoinList(i);
			for (int c = 0; c < 5; c++)
			{
				// Five coins in the middle lane at local z 60, 56, 52, 48 and 44.
				GameObject coin = Mesh(Obj("Coin", seg.transform, new Vector3(Lanes[1].x, 0.3f, 60 - 4 * c)));
				CoinBehaviour_FakeCollider cb = coin.AddComponent<CoinBehaviour_FakeCollider>();
				cb.coinCounterText = coinText;
				cb.starEffectPoolScript = stars;
				coins.Add(coin);
				// A zero position is added for every coin, so each positions list stays as long as
				// its coin list.
				CoinPositions(i).Add(Vector3.zero);
			}
			// One obstacle in the middle lane at local z 30, with a 0.6 cube collider raised 0.3.
			GameObject obstacle = Mesh(Obj("Obstacle", seg.transform, new Vector3(Lanes[1].x, 0, 30)));
			BoxCollider obstacleBox = obstacle.AddComponent<BoxCollider>();
			obstacleBox.center = new Vector3(0, 0.3f, 0);
			obstacleBox.size = new Vector3(0.6f, 0.6f, 0.6f);
			GameObject ceiling = Obj("UpperCeiling", seg.transform, new Vector3(0, 2.5f, 50));
			ceiling.AddComponent<BoxCollider>().size = new Vector3(3, 0.2f, 100);
			// The ceiling's Rigidbody is what goes into the power manager's ceiling list.
			ceilings.Add(ceiling.AddComponent<Rigidbody>());
			// Even k uses lane 0 and odd k uses lane 2. z runs 22 - 2k, so CapCopterSpot (k = 3)
			// sits in lane 2 at z 16 and CoinBagSpot (k = 5) at z 12.
			for (int k = 0; k < 6; k++)
				spotLists[k].Add(Obj(spots[k], seg.transform, new Vector3(Lanes[k % 2 == 0 ? 0 : 2].x, 0.3f, 22 - 2 * k)));
		}
		MapGenerator.myCurrentMapListNumbers = new List<int> { 0, 1, 5 };
		MapGenerator.mainPlayerScript = PlayerScript;
		MapGenerator.goScarySet = scarySet;

		// The star effect follows the player through playerPosition and only deactivates when it
		// finishes.
		GameObject starEffect = Mesh(Obj("StarEffect", playerPosition, Vector3.zero));
		starEffect.AddComponent<ParticleSystem>().duration = 0.3f;
		starEffect.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		// The pool list holds this effect in slot 0 and nulls in the other four slots.
		stars.myEffectList = new List<GameObject> { starEffect, null, null, null, null };
		stars.blowPosition = playerPosition;
		stars.CameraPositon = mainCam.transform;
		stars.PickUpCoin_1 = Clip("PickUpCoin_1"); stars.PickUpCoin_2 = Clip("PickUpCoin_2"); stars.PickUpCoin_3 = Clip("PickUpCoin_3");
		stars.PickUpCoin_4 = Clip("PickUpCoin_4"); stars.PickUpCoin_5 = Clip("PickUpCoin_5");

		// Power-ups.
		Powers = Obj("PowerManager", null, Vector3.zero).AddComponent<PowerManagerScript>();
		Powers.PowerPickUpAudio = Clip("PowerPickUp");
		Powers.mainCameraPosition = mainCam.transform;
		Powers.MegnetPowerEffect = Mesh(Obj("MagnetPowerEffect", mainCam.transform, Vector3.zero));
		Powers.PowerPickUpEffect = Mesh(Obj("PowerPickUpEffect", playerPosition, Vector3.zero));
		Powers.MegnetObject = Pickup<FakeColliderMegnetPower>("Magnet").gameObject;
		Powers.SuperShoseObject = Pickup<FakeColliderSuperShosePower>("SuperShoes").gameObject;
		Powers.SurfObject = Pickup<FakeColliderSurfPower>("SurfBoard").gameObject;
		Powers.CapCopterObject = Pickup<FakeColliderCapCopterPower>("CapCopter").gameObject;
		Powers.ScoreMultiplierObject = Pickup<FakeCollider2xMultiplierPower>("TwoX").gameObject;
		Powers.CoinBagObject = Pickup<FakeColliderCoinBagPower>("CoinBag").gameObject;
		Powers.MegnetPowerCopyObject = Pickup<FakeColliderMegnetPowerCopy>("MagnetCopy").gameObject;
		Powers.SurfBoardPowerCopyObject = Pickup<FakeColliderSurfPowerCopy>("SurfBoardCopy").gameObject;
		Powers.D2XPowerCopyObject = Pickup<FakeCollider2xMultiplierPowerCopy>("TwoXCopy").gameObject;
		// The two-x copy is moved to lane 0 at z -80.73, behind the start of the track.
		Powers.D2XPowerCopyObject.transform.position = new Vector3(Lanes[0].x, 0.3562556f, -80.73164f);
		Powers.ScoreMultiplierObject.GetComponent<FakeCollider2xMultiplierPower>().playerPosition = playerPosition;
		Powers.D2XPowerCopyObject.GetComponent<FakeCollider2xMultiplierPowerCopy>().playerPosition = playerPosition;
		// GetRange takes the first segments' spots: 10 for the magnet, 11 for four others and 3
		// for coin bags. Fewer than 11 segments would make GetRange throw.
		Powers.MegnetPositionLists = spotLists[0].GetRange(0, 10);
		Powers.SuperShosePositionLists = spotLists[1].GetRange(0, 11);
		Powers.SurfPositionLists = spotLists[2].GetRange(0, 11);
		Powers.CapCopterPositionLists = spotLists[3].GetRange(0, 11);
		Powers.ScoreMultiplierPositionLists = spotLists[4].GetRange(0, 11);
		Powers.CoinBagPositionLists = spotLists[5].GetRange(0, 3);
		Powers.SuperShose_Right = shoeR;
		Powers.SuperShose_Left = shoeL;
		Powers.SurfChieldOfPlayer = boards;
		Powers.CapCopterChieldOfPlayer = capCopter;
		Powers.MegnetInHandOfPlayer = magnets;
		Powers.MultiplierTextIndicator = multiplierText;
		Powers.UpperCillingColliderList = ceilings;
		// Each power's indicator is the bar itself plus its "Scale" child.
		Powers.MegnetPowerIndicatorObjs = bars[0]; Powers.MegnetPowerIndicatorScale = bars[0].transform.GetChild(0);
		Powers.ShosePowerIndicatorObjs = bars[1]; Powers.ShoseIndicatorScale = bars[1].transform.GetChild(0);
		Powers.SurfPowerIndicatorObjs = bars[2]; Powers.SurfIndicatorScale = bars[2].transform.GetChild(0);
		Powers.CapPowerIndicatorObjs = bars[3]; Powers.CapIndicatorScale = bars[3].transform.GetChild(0);
		Powers.D2xPowerIndicatorObjs = bars[4]; Powers.D2xIndicatorScale = bars[4].transform.GetChild(0);

		// Special objects: five sets of three items and a key, and their icons on the pause screen.
		SpecialObjects = Obj("SpecialObjectManager", null, Vector3.zero).AddComponent<SpecialObjectManager>();
		SpecialObjects.PowerPickUpAudio = Clip("SpecialPickUp");
		SpecialObjects.SpecialObjectCollectedEffect = Mesh(Obj("SpecialObjectCollectedEffect", playerPosition, Vector3.zero));
		SpecialObjects.SpecialObjectCollectedEffect.SetActive(false);
		SpecialObjects.PlayerPosition = playerPosition;
		SpecialObjects.RewardTextOfObjectCollection = Text("RewardText", pause, 2, -4, "");
		// These are the manager's own list instances, so the Add calls below fill its fields
		// directly.
		List<GameObject>[] setLists = { SpecialObjects.SpecialObjectList_1, SpecialObjects.SpecialObjectList_2, SpecialObjects.SpecialObjectList_3, SpecialObjects.SpecialObjectList_4, SpecialObjects.SpecialObjectList_5 };
		List<GameObject>[] iconLists = { SpecialObjects.SpecialObjectList_AtPauseScreen_1, SpecialObjects.SpecialObjectList_AtPauseScreen_2, SpecialObjects.SpecialObjectList_AtPauseScreen_3, SpecialObjects.SpecialObjectList_AtPauseScreen_4, SpecialObjects.SpecialObjectList_AtPauseScreen_5 };
		for (int set = 0; set < 5; set++)
			for (int i = 0; i < 4; i++)
			{
				// Indices 0 to 2 are items and 3 is the key. For example, set 2 gives
				// SpecialObject_2_1 to SpecialObject_2_3 and Key_2_4.
				string name = (i < 3 ? "SpecialObject_" : "Key_") + (set + 1) + "_" + (i + 1);
				// Lane i % 3 puts the three items in lanes 0, 1 and 2, and the key back in lane 0.
				GameObject item = Obj(name, null, new Vector3(Lanes[i % 3].x, 0.3f, 0));
				if (i < 3)
				{
					// Items carry their mesh on a "Mesh" child, while a key carries it on itself.
					Mesh(Obj("Mesh", item.transform, Vector3.zero));
					ObjectBehaviour ob = item.AddComponent<ObjectBehaviour>();
					ob.PlayerPosition = playerPosition;
					ob._specialObjectsManagerScriptObject = SpecialObjects;
				}
				else
				{
					Mesh(item);
					ObjectBehaviour_Key key = item.AddComponent<ObjectBehaviour_Key>();
					key.PlayerPosition = playerPosition;
					key._specialObjectsManagerScriptObject = SpecialObjects;
				}
				item.SetActive(false);
				setLists[set].Add(item);
				// One pause-screen icon per item and key, at x -1.5, -0.5, 0.5 and 1.5 on row -4.
				iconLists[set].Add(Mesh(Obj("Icon_" + (set + 1) + "_" + (i + 1), pause, new Vector3(-1.5f + i, -4, 10))));
			}

		// The GUI manager and the tap to start.
		GameObject guiObj = Obj("GUIManager", null, Vector3.zero);
		// Gui and TapToStart share one object, GUIManager.
		Gui = guiObj.AddComponent<PauseTime_GUI>();
		TapToStart = guiObj.AddComponent<TapToStart>();
		TapToStart.coinCounterText = coinText;
		TapToStart.animOfPlayer = intro;
		TapToStart.PLMoveScript = PlayerScript;
		TapToStart.SMFOLLOEW = follow;
		TapToStart.BB = bullScript;
		TapToStart.lookPlayre = look;
		TapToStart.main_CameraRotation = mainCam.transform;
		TapToStart.goScarySet = scarySet;
		TapToStart.P1 = emitter;
		TapToStart.cam = guiCam.transform;
		TapToStart.SecCameraAtGamePlayScreenPosition = play;
		TapToStart.bull = bull.transform;
		TapToStart.FootAudio = foot;
		TapToStart.NurbCirclePos = bull.transform;
		TapToStart.gameOverAnimationScript = gameOverAnimation;
		follow.myPlayer = Player.transform;
		follow.myTrasfrom = mainCam.transform;

		Gui.notEnoughCoinsTextIndicator = notEnough;
		Gui.BackDoorButton = backDoor;
		Gui.backButtonAtSettingScreen = settingsBack;
		Gui.PlayeFootAudioSource = foot;
		Gui.byeIaddButton = removeAds;
		Gui.ByeIaddStatusText = removeAdsText;
		// The progress bar pivot is created here, on the main screen, and used only by Gui.
		Gui.ProgerssBarPivot = Obj("ProgressBarPivot", main, new Vector3(0, -5, 10)).transform;
		Gui.SoundOnButtonTextureGameobject = soundOn;
		Gui.SoundOffButtonTextureGameobject = soundOff;
		Gui.SoundStateText = soundState;
		Gui.cam = GuiCamera;
		Gui.RunHighScoreAtMainScreen = runHighScore;
		Gui.SecCameraAtGamePlayScreenPosition = play;
		Gui.SecCameraAtMainScreenPosition = main;
		Gui.SecCameraAtPauseScreenPosition = pause;
		Gui.SecCameraAtSettingScreenPosition = settings;
		Gui.SecCameraAtMeScreenPosition = me;
		Gui.SecCameraAtShopScreenPosition = shop;
		Gui.SecCameraAtMissionScreenPosition = mission;
		Gui.SecCameraAtHelpScreenPosition = help;
		Gui.playerMoveScript = PlayerScript;
		Gui.TapToStartScriptObject = TapToStart;
		Gui.SelectPreviousPlayeButtonGameobject = previous;
		Gui.SelectNextPlayeButtonGameobject = next;
		Gui.PlayerNo = playerNo;
		Gui.MainPlayerMaterial = MainPlayerMaterial;
		Gui.isPlayerSelectedText = selectedText;
		Gui.PlayerList = previews;
		Gui.PlayerListByeValueButton = buyPlayer;
		Gui.PlayerNameList = new List<string>(PlayerNames);
		// One named texture per entry in PlayerNames, in the same order.
		foreach (string n in PlayerNames) Gui.AllPlayerTexturesList.Add(new Texture(n + "Texture"));
		Gui.TotalCoinAvailableAtMEScreen = coinsAtMe;
		Gui.TotalCoinAvailableAtShopScreen = coinsAtShop;
		Gui.PauseButton = pauseButton;
		Gui.textOfSecondsGameObject = seconds;
		Gui.textOfSecondsText = seconds.GetComponent<TextMesh>();
		Gui.BuyButtonOfCapCopter = buyButtons[0]; Gui.buyValueTextOfCapCopter = costs[0]; Gui.List_Of_CapCopter_Upgradebar = upgradeBars[0];
		Gui.BuyButtonOfMagnet = buyButtons[1]; Gui.buyValueTextOfMagnet = costs[1]; Gui.List_Of_Magnet_Upgradebar = upgradeBars[1];
		Gui.BuyButtonOfSuperShoes = buyButtons[2]; Gui.buyValueTextOfSuperShoes = costs[2]; Gui.List_Of_SuperShoes_Upgradebar = upgradeBars[2];
		Gui.BuyButtonOfSurfBoard = buyButtons[3]; Gui.buyValueTextOfSurfBoard = costs[3]; Gui.List_Of_SurfBoard_Upgradebar = upgradeBars[3];
		Gui.BuyButtonOfDoubleRun = buyButtons[4]; Gui.buyValueTextOfDoubleRun = costs[4]; Gui.List_Of_DoubleRun_Upgradebar = upgradeBars[4];
		Gui.SelectedTebIndicatorObject = tabIndicator;
		Gui.UpgradeTabObjects = storeTab;
		Gui.StoreTabObjects = powerUpsTab;
		Gui.Mission_1_Text = missionTexts[0]; Gui.Mission_2_Text = missionTexts[1]; Gui.Mission_3_Text = missionTexts[2];
		Gui.Mission_1_P_Text = pauseMissionTexts[0]; Gui.Mission_2_P_Text = pauseMissionTexts[1]; Gui.Mission_3_P_Text = pauseMissionTexts[2];
		Gui.Mission_1_Compltion_indicatior = missionMarks[0]; Gui.Mission_2_Compltion_indicatior = missionMarks[1]; Gui.Mission_3_Compltion_indicatior = missionMarks[2];
		Gui.Mission_1_P_Compltion_indicatior = pauseMissionMarks[0]; Gui.Mission_2_P_Compltion_indicatior = pauseMissionMarks[1]; Gui.Mission_3_P_Compltion_indicatior = pauseMissionMarks[2];
		Gui.Mission_NextReward_Text = nextReward;
		Gui.Mission_NextReward_P_Text = pauseNextReward;
		Gui.ScoreMultiplierTextAtPlayArea = multiplierText;
		Gui.MissionSetNumberIndicatorText = missionSet;
		Gui.AllMissionCompletedGameObject = allDone;
		Gui.AllMissionCompletedAtPauseScreenGameObject = allDonePause;
		Gui.TranprentBG = transparentBG;
		Gui.EPM = ExitPopup;
		exitManager.PT_GUI = Gui;

		// The player script gets the same character and attachment arrays as the power manager, so
		// index i means the same character in both.
		PlayerScript.goPlayer = characters;
		PlayerScript.goShoe_L = shoeL;
		PlayerScript.goShoe_R = shoeR;
		PlayerScript.goMagnet = magnets;
		PlayerScript.goSurferBoard = boards;
		PlayerScript.PauseButton = pauseButton;
		PlayerScript.goGameOverPlayer = GameOverPlayer;
		PlayerScript.HighScoreTextAtHiScoreScreen = highScoreText;
		PlayerScript.cameraTargetPos = cameraTarget.transform;
		PlayerScript.goGroundSmoke = smoke;
		PlayerScript.goWindEffects = wind;
		PlayerScript.highScoreScene = HighScoreScene;
		PlayerScript.highScoreSceneScript = afterHighScore;
		PlayerScript.monsterObj = bull.transform;
		PlayerScript.pauseObj = Gui;
		PlayerScript.PlayeFootAudioSource = foot;
		PlayerScript.highScoreClip = Clip("HighScore");
		PlayerScript.Slid_Sweep = Clip("SlideSweep");
		PlayerScript.JumpClip = Clip("Jump");
		PlayerScript.CoinAudio = Clip("Coin");
		PlayerScript.cam = mainCam;
		PlayerScript.SecondaryCam = guiCam;
		PlayerScript.SecCameraAtGameOverScreenPosition = gameOver;
		PlayerScript.bull = bullAnimation;
		PlayerScript.BBScript = bullScript;
		// A new named clip, not the bull's Animation component, which goes to PlayerScript.bull.
		PlayerScript.BullKill = new AnimationClip("BullKill");
		PlayerScript.BullRunningAnimationScript = bullScript;
		PlayerScript.TotalCoinTextAtShopScreen = coinsAtShop;
		PlayerScript.ScoreCounterText = scoreText;
		PlayerScript.TotalCoinText = totalCoinText;
		PlayerScript.RunScoreText = runScoreText;
		PlayerScript.CoinScoreText = coinScoreText;
		PlayerScript.BegScoreText = bagScoreText;

		MapGenerator.pauseTimeScript = Gui;
		// The five power bars plus the cap copter on the player.
		MapGenerator.allPowers = new GameObject[] { bars[0], bars[1], bars[2], bars[3], bars[4], capCopter };
		// Six manager scripts, including the map generator itself.
		MapGenerator.allScripts = new MonoBehaviour[] { Gui, TapToStart, MapGenerator, Powers, SpecialObjects, stars };

		// Activated last, after every field in the scene has been assigned.
		root.SetActive(true);
	}

	/// <summary>
	/// Cap copter pickups carry their mesh on a "Mesh" child, the others on themselves. Every T
	/// needs a public instance field named powerManagerScriptAccessObject: if it is missing,
	/// GetField returns null and SetValue throws.
	/// </summary>
	T Pickup<T>(string name) where T : MonoBehaviour
	{
		GameObject go = Obj(name, null, Vector3.zero);
		Mesh(typeof(T) == typeof(FakeColliderCapCopterPower) ? Obj("Mesh", go.transform, Vector3.zero) : go);
		T script = go.AddComponent<T>();
		typeof(T).GetField("powerManagerScriptAccessObject").SetValue(script, Powers);
		return script;
	}

	/// <summary>
	/// Reads the public field Coin_List_map1 to Coin_List_map14 for i from 0 to 13 and returns the
	/// generator's list itself, not a copy, so callers add to it.
	/// </summary>
	List<GameObject> CoinList(int i)
	{
		return (List<GameObject>)typeof(RandamMapGenerator).GetField("Coin_List_map" + (i + 1)).GetValue(MapGenerator);
	}

	/// <summary>
	/// Same lookup as CoinList for Coin_List_Positions_map fields. The list returned is the
	/// generator's own.
	/// </summary>
	List<Vector3> CoinPositions(int i)
	{
		return (List<Vector3>)typeof(RandamMapGenerator).GetField("Coin_List_Positions_map" + (i + 1)).GetValue(MapGenerator);
	}
}
