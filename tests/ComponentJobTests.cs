// One test for each component job, C1 to C11: the game's scripts on objects built on the stand-in host.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from NewWorld, puts the game's components on a few objects, drives time with
/// EngineHost.Frame and EngineHost.Run, and then checks positions, activity, log lines and statics.
/// </summary>
public class ComponentJobTests
{
	/// <summary>
	/// Gives each test its own empty temp folder and resets the host onto it, so prefs and scene
	/// state from one test never reach the next. The "N" format writes the GUID as 32 hex digits
	/// with no hyphens. The folder is returned for C6, which resets onto the same folder again to
	/// act as a later start.
	/// </summary>
	static string NewWorld()
	{
		string folder = Path.Combine(Path.GetTempPath(), "runner-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		// The log writer is cleared before the reset, in the same order Game.Start uses.
		EngineHost.LogWriter = null;
		EngineHost.Reset(folder, 1);
		return folder;
	}

	/// <summary>
	/// The MeshRenderer gives the object a renderer, so it starts visible; C2 later switches that
	/// renderer's enabled flag off to hide it.
	/// </summary>
	static GameObject Visible(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<MeshRenderer>();
		return go;
	}

	/// <summary>
	/// The object is named after the effect type, so a pooled copy of the Coin effect is found as
	/// "Coin(Clone)". A playTime of 0.5 s is why C1 waits 0.6 s to see a copy switch off. Only the
	/// coin-magnet effect is permanent, which is why it is still on after a full second.
	/// </summary>
	static GameObject Effect(EffectsManager.EffectType type, bool multiple)
	{
		GameObject go = new GameObject(type.ToString());
		Animation_FX fx = go.AddComponent<Animation_FX>();
		fx.type = type;
		fx.multiple = multiple;
		fx.playTime = 0.5f;
		fx.permanent = type == EffectsManager.EffectType.PUP_CoinMagnet;
		return go;
	}

	/// <summary>
	/// Covers pooled copies of a multiple effect, the skip when the copy limit is reached, and
	/// unique effects that are placed, kept, stopped and replayed. No exception may be raised
	/// anywhere along the way.
	/// </summary>
	[Fact]
	public void C1_EffectsPoolPlaysReturnsAndSkipsAndPlacesUniqueEffects()
	{
		NewWorld();
		GameObject pool = new GameObject("Pool");
		// Pooled copies and stopped unique effects are expected under this tagged object, as the
		// Assert.Same checks on their parent show.
		pool.tag = "EffectsPool";
		EffectsManager m = new GameObject("Effects").AddComponent<EffectsManager>();
		// Reflection fills every public GameObject field whose name starts with FX_ with a Default
		// effect, so no effect slot is empty. The three assignments below then replace the slots
		// this test looks at.
		foreach (var f in typeof(EffectsManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.StartsWith("FX_")))
			f.SetValue(m, Effect(EffectsManager.EffectType.Default, false));
		m.FX_RegularCoin = Effect(EffectsManager.EffectType.Coin, true);
		// A limit of one copy is what makes the second coin play below a skip: while the only copy
		// is still active, no other copy is made or moved.
		m.FX_RegularCoin_max = 1;
		m.FX_CoinMagnet = Effect(EffectsManager.EffectType.PUP_CoinMagnet, false);
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(1, 2, 3);
		// One frame runs before the first play, so the components' start-up code has already run.
		EngineHost.Frame();

		// With attach false and a zero offset, the copy is placed at the target's position (1, 2,
		// 3) and stays under the pool.
		m.PlayFX(target, EffectsManager.EffectType.Coin, Vector3.zero, false);
		GameObject copy = pool.transform.Cast<Transform>().Single(t => t.name == "Coin(Clone)").gameObject;
		Assert.True(copy.activeSelf);
		Assert.Equal(target.position, copy.transform.position);
		// The single copy is still playing here, so this call with attach true is skipped and the
		// copy keeps the pool as its parent.
		m.PlayFX(target, EffectsManager.EffectType.Coin, Vector3.zero, true);
		Assert.Same(pool.transform, copy.transform.parent);
		// 0.6 s is past the 0.5 s playTime, so the copy has switched itself off and is free again.
		// The next play reuses it and, with attach true, parents it to the target.
		EngineHost.Run(0.6f);
		Assert.False(copy.activeSelf);
		m.PlayFX(target, EffectsManager.EffectType.Coin, new Vector3(0, 1, 0), true);
		Assert.True(copy.activeSelf);
		Assert.Same(target, copy.transform.parent);
		// The Collide slot holds an effect built as Default. This call only has to complete, which
		// the exception count at the end checks.
		m.PlayFX(target, EffectsManager.EffectType.Collide, Vector3.zero, false);

		// A unique effect plays the slot's own object rather than a copy. Target (1, 2, 3) plus
		// offset (0, 1, 0) gives (1, 3, 3).
		m.PlayUniqueFX(target, EffectsManager.EffectType.PUP_CoinMagnet, new Vector3(0, 1, 0), true);
		Assert.True(m.FX_CoinMagnet.activeSelf);
		Assert.Equal(new Vector3(1, 3, 3), m.FX_CoinMagnet.transform.position);
		// Being permanent, the magnet effect is still on after 1 s, well past playTime. Only
		// StopUniqueFX switches it off, and that call also hands it back to the pool.
		EngineHost.Run(1);
		Assert.True(m.FX_CoinMagnet.activeSelf);
		m.StopUniqueFX(EffectsManager.EffectType.PUP_CoinMagnet);
		Assert.False(m.FX_CoinMagnet.activeSelf);
		Assert.Same(pool.transform, m.FX_CoinMagnet.transform.parent);
		// Invincibility is not permanent. Replaying it 0.3 s after the first play restarts its
		// time, so at 0.6 s, past the 0.5 s playTime counted from the first play, it is still on.
		m.PlayUniqueFX(target, EffectsManager.EffectType.PUP_Invincibility, Vector3.zero, false);
		EngineHost.Run(0.3f);
		m.PlayUniqueFX(target, EffectsManager.EffectType.PUP_Invincibility, Vector3.zero, false);
		EngineHost.Run(0.3f);
		Assert.True(m.FX_Invincibility.activeSelf);
		Assert.Equal(0, EngineHost.Exceptions);
	}

	/// <summary>
	/// Each moving script sits on a visible object. After one second the asserts expect about 200
	/// degrees for the coin, 60 for the star, 50 for the wind farm and 40 for the auto-rotator.
	/// They expect 3 units for the train and a move of 1 along x for the finger and the hand, whose
	/// curves rise linearly from (0, 0) to (10, 10). Afterwards every renderer is switched off and
	/// nothing may move.
	/// </summary>
	[Fact]
	public void C2_ObjectsMoveOnlyWhileVisible()
	{
		NewWorld();
		Transform coin = Visible("Coin").AddComponent<RotateCoin>().transform;
		Transform star = Visible("Star").AddComponent<RotateStar>().transform;
		Transform pauseStar = Visible("PauseStar").AddComponent<RotateStarInPause>().transform;
		Transform fan = Visible("Fan").AddComponent<RotateCapFen>().transform;
		Transform wind = Visible("Wind").AddComponent<WindFarmRotate>().transform;
		Transform spin = Visible("Spin").AddComponent<CFX2_AutoRotate>().transform;
		Transform train = Visible("Train").AddComponent<TrainMoveOnBecameVisible>().transform;
		FingerMoveAtFirstScene finger = Visible("Finger").AddComponent<FingerMoveAtFirstScene>();
		finger.directionCount = 2;
		finger.UpDownLeftRight = new AnimationCurve(new Keyframe(0, 0), new Keyframe(10, 10));
		HelpHand hand = Visible("Hand").AddComponent<HelpHand>();
		hand._curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(10, 10));
		// The hand starts at x 2 and is expected at about 3 after a second, so its move is counted
		// from where it stood.
		hand.transform.position = new Vector3(2, 0, 0);
		Transform rocket = Visible("Rocket").AddComponent<HighScoreRocket>().transform;
		Visible("OnOff").AddComponent<VisibleONOFF>();
		// The cube carrying the Rigidbody and ColliderManager has no renderer of its own. The
		// asserts expect isKinematic to be false while its child mesh is visible and true once the
		// child is hidden.
		GameObject cube = new GameObject("Cube");
		Rigidbody body = cube.AddComponent<Rigidbody>();
		cube.AddComponent<ColliderManager>();
		GameObject cubeMesh = Visible("CubeMesh");
		cubeMesh.transform.parent = cube.transform;
		GameObject tapHere = Visible("TapHere");
		// The shake shows up as an iTween component on the tap object. It is present after 3.1 s
		// of visibility at first, absent 3.1 s after the object is shown again, then present after
		// one more second.
		tapHere.AddComponent<TapObjectShakeOnVisible>().me = tapHere;

		EngineHost.Run(1);
		Assert.InRange(coin.eulerAngles.y, 195, 205);
		Assert.InRange(star.eulerAngles.z, 58, 62);
		Assert.NotEqual(0f, pauseStar.eulerAngles.z);
		Assert.NotEqual(0f, fan.eulerAngles.y);
		Assert.InRange(wind.localEulerAngles.z, 48, 52);
		Assert.InRange(spin.eulerAngles.y, 39, 41);
		Assert.InRange(train.position.z, 2.9f, 3.1f);
		Assert.InRange(finger.transform.position.x, 0.9f, 1.1f);
		Assert.InRange(hand.transform.position.x, 2.9f, 3.1f);
		Assert.InRange(rocket.localEulerAngles.z, 0, 360);
		// VisibleONOFF is expected to write exactly one ON line after it appears and one OFF line
		// after it is hidden, counted with Game.Logged.
		Assert.Equal(1, Game.Logged("I am ON"));
		Assert.False(body.isKinematic);
		EngineHost.Run(3.1f);
		Assert.NotNull(tapHere.GetComponent<iTween>());

		// Switching every renderer off is what makes all these objects invisible. The frame after
		// it lets the change take effect before the values are recorded, and the following second
		// must leave them unchanged.
		foreach (Renderer r in (Renderer[])UnityEngine.Object.FindObjectsOfType(typeof(Renderer))) r.enabled = false;
		EngineHost.Frame();
		float coinY = coin.eulerAngles.y, trainZ = train.position.z, handX = hand.transform.position.x;
		EngineHost.Run(1);
		Assert.Equal(coinY, coin.eulerAngles.y);
		Assert.Equal(trainZ, train.position.z);
		Assert.Equal(handX, hand.transform.position.x);
		Assert.Equal(1, Game.Logged("I am OFF"));
		Assert.True(body.isKinematic);
		// Only the tap object is shown again, to see its shake come back.
		tapHere.renderer.enabled = true;
		EngineHost.Run(3.1f);
		Assert.Null(tapHere.GetComponent<iTween>());
		EngineHost.Run(1);
		Assert.NotNull(tapHere.GetComponent<iTween>());
	}

	/// <summary>
	/// Followers are placed relative to a player at (0.8, 0.5, -40). The camera sits 1.4 units
	/// toward +z. The player shadow sits on the ground at y 0, 0.01 toward -z. The two blob shadows
	/// keep the player's x and z at fixed heights above it, and the first faces straight down.
	/// </summary>
	[Fact]
	public void C3_FollowersKeepTheirPlaceByTheirTarget()
	{
		NewWorld();
		Transform player = new GameObject("Player").transform;
		CameraSystem cam = new GameObject("Camera").AddComponent<CameraSystem>();
		cam.myPlayer = player;
		PlayerShadowBehaviour shadow = new GameObject("Shadow").AddComponent<PlayerShadowBehaviour>();
		shadow.Player = player;
		Transform blob = new GameObject("Blob").AddComponent<BlobShadowController>().transform;
		Transform trainBlob = new GameObject("TrainBlob").AddComponent<BlobShadowTrain>().transform;
		blob.parent = player;
		trainBlob.parent = player;
		player.position = new Vector3(0.8f, 0.5f, -40);
		// A tenth of a second lets the followers update after the player is moved.
		EngineHost.Run(0.1f);
		// Equal with a precision of 3 compares the values after rounding to three decimals.
		Assert.Equal(-38.6f, cam.transform.position.z, 3);
		Assert.Equal(new Vector3(0.8f, 0, -40.01f), shadow.transform.position);
		Assert.Equal(new Vector3(0.8f, 8.746965f, -40), blob.position);
		Assert.Equal(new Vector3(0, -1, 0), blob.forward);
		Assert.Equal(new Vector3(0.8f, 6.2f, -40), trainBlob.position);
	}

	/// <summary>
	/// Covers particle helpers that destroy or switch off their object when done, one that destroys
	/// its object once it has no children, a random direction, an orbiting camera and restarting
	/// emission on child systems.
	/// </summary>
	[Fact]
	public void C4_EffectHelpersEndTurnAndRestartTheirEffects()
	{
		NewWorld();
		GameObject burst = new GameObject("Burst");
		burst.AddComponent<CFX_AutoDestructShuriken>();
		// No ParticleSystem is added by hand, yet GetComponent finds one right after the helper is
		// added. Its duration of 1 s is when the helper acts, so by 1.6 s the burst is destroyed
		// and the spark, set to OnlyDeactivate, is only switched off.
		burst.GetComponent<ParticleSystem>().duration = 1;
		GameObject spark = new GameObject("Spark");
		spark.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		spark.GetComponent<ParticleSystem>().duration = 1;
		GameObject holder = new GameObject("Holder");
		GameObject child = new GameObject("Child");
		child.transform.parent = holder.transform;
		// The holder is destroyed only after its last child is gone, which happens once the
		// Destroy call below takes effect.
		holder.AddComponent<CFX_AutodestructWhenNoChildren>();
		Transform random = new GameObject("Random").AddComponent<CFX_Demo_RandomDir>().transform;
		CFX_Demo_RotateCamera orbit = new GameObject("Orbit").AddComponent<CFX_Demo_RotateCamera>();
		orbit.rotationCenter = new GameObject("Center").transform;
		// The orbit camera starts 10 units from its centre at the origin. After 1.6 s it must
		// still be 10 away, having turned so that z lies between -8 and -7.
		orbit.transform.position = new Vector3(10, 0, 0);
		GameObject fix = new GameObject("Fix");
		ParticleSystem[] systems = { new GameObject("P1").AddComponent<ParticleSystem>(), new GameObject("P2").AddComponent<ParticleSystem>() };
		foreach (ParticleSystem p in systems) p.transform.parent = fix.transform;
		fix.AddComponent<CFX_ShurikenThreadFix>();
		// Emission is already off right after CFX_ShurikenThreadFix is added, before any frame
		// runs. 0.1 s later both child systems emit and play.
		Assert.All(systems, p => Assert.False(p.enableEmission));

		EngineHost.Run(0.1f);
		Assert.All(systems, p => Assert.True(p.enableEmission && p.isPlaying));
		// The random direction leaves the x angle at 0 and may give any y angle.
		Assert.Equal(0f, random.eulerAngles.x, 3);
		Assert.InRange(random.eulerAngles.y, 0, 360);
		// A Unity object converts to false once it has been destroyed, which these bool casts rely
		// on.
		Assert.True((bool)holder);
		UnityEngine.Object.Destroy(child);
		EngineHost.Run(1.5f);
		Assert.False((bool)holder);
		Assert.False((bool)burst);
		Assert.True((bool)spark);
		Assert.False(spark.activeSelf);
		Assert.Equal(10f, orbit.transform.position.magnitude, 3);
		Assert.InRange(orbit.transform.position.z, -8, -7);
	}

	/// <summary>
	/// Covers a button that sounds on hover and restores its colour after a click, and purchase
	/// points that rise and fade.
	/// </summary>
	[Fact]
	public void C5_ButtonsClickAndRestoreAndPurchasePointsRiseAndFade()
	{
		NewWorld();
		GameObject camObj = new GameObject("Camera");
		// The camera is tagged MainCamera, and the button sits 5 units in front of it with a
		// BoxCollider, so a pointer at the button's screen point falls on it.
		camObj.tag = "MainCamera";
		Camera cam = camObj.AddComponent<Camera>();
		GameObject button = Visible("Button");
		button.transform.position = new Vector3(0, 0, 5);
		button.AddComponent<BoxCollider>();
		OnMouseGui gui = button.AddComponent<OnMouseGui>();
		gui.ClickSound = new AudioClip("Click");
		gui.AudioPlaceCam = camObj.transform;
		GameObject points = Visible("Points");
		InAppPurchaseIndicatorParticle particle = points.AddComponent<InAppPurchaseIndicatorParticle>();
		particle.Text3D = Visible("Text3D").AddComponent<TextMesh>();
		particle.Text3D.text = "+50";
		EngineHost.Frame();

		// Moving the pointer over the button and running one frame is enough for the click sound
		// to be logged once, before any press.
		EngineHost.MouseMove(cam.WorldToScreenPoint(button.transform.position));
		EngineHost.Frame();
		Assert.Equal(1, Game.Logged("Sound: Click"));
		Color original = button.renderer.material.color;
		// The colour is darkened by hand so the press and release below can show that the script
		// sets it back to its starting value.
		button.renderer.material.color = new Color(0.2f, 0.2f, 0.2f, 1);
		EngineHost.MouseDown();
		EngineHost.Frame();
		EngineHost.MouseUp();
		EngineHost.Frame();
		Assert.Equal(original.r, button.renderer.material.color.r);

		// Right after setup the points text reads "50", and by 0.5 s it reads "+50", the text
		// given to Text3D. The asserted numbers fit a rise of the third argument in units per
		// second and a linear fade over the second argument in seconds. With (1, 2), 0.5 s gives y
		// 1 and alpha 0.5, and the object is off by 1.1 s. With (4, 4), 0.5 s gives y 2 and alpha
		// 0.875.
		particle.setup(50, 1, 2);
		Assert.Equal("50", points.GetComponent<TextMesh>().text);
		EngineHost.Run(0.5f);
		Assert.InRange(points.transform.position.y, 0.9f, 1.1f);
		Assert.InRange(points.renderer.material.color.a, 0.4f, 0.6f);
		Assert.Equal("+50", points.GetComponent<TextMesh>().text);
		EngineHost.Run(0.6f);
		Assert.False(points.activeSelf);

		InAppPurchaseIndicatorParticle early = Visible("Early").AddComponent<InAppPurchaseIndicatorParticle>();
		early.Text3D = particle.Text3D;
		early.setup(10, 4, 4);
		EngineHost.Run(0.5f);
		Assert.InRange(early.transform.position.y, 1.9f, 2.1f);
		Assert.InRange(early.renderer.material.color.a, 0.8f, 0.9f);
	}

	/// <summary>
	/// Values written by one start are read back by the next; editing a stored value by hand makes
	/// that value read as tampered.
	/// </summary>
	[Fact]
	public void C6_PrefsWrittenByOneRunAreReadByTheNextAndAnEditReadsAsTampered()
	{
		string folder = NewWorld();
		new GameObject("Test").AddComponent<Test>();
		// The first run only writes its values. The reset on the same folder then acts as the next
		// start, which reads them back with Fetch on.
		EngineHost.Frame();
		EngineHost.Reset(folder, 1);
		new GameObject("Test").AddComponent<Test>().Fetch = true;
		EngineHost.Frame();
		// The comparison covers the whole log, so after the reset it must hold exactly these three
		// lines in this order.
		Assert.Equal(new[] { "String : In the end", "Int : 534", "Float : 14.678" }, EngineHost.LogLines);

		string file = Path.Combine(folder, "prefs.txt");
		// The edit keeps the tab-separated key, type and value shape of the int line and only
		// changes 534 to 999. So the Tampered result comes from the changed value, not from a
		// broken line, and the string and float keys still read normally.
		File.WriteAllText(file, File.ReadAllText(file).Replace("IntKey\ti\t534", "IntKey\ti\t999"));
		EngineHost.Reset(folder, 1);
		new GameObject("Test").AddComponent<Test>().Fetch = true;
		EngineHost.Frame();
		Assert.Equal(new[] { "String : In the end", "Int Tampered", "Float : 14.678" }, EngineHost.LogLines);
	}

	/// <summary>
	/// Covers the classic runner: running, changing lane by swipe while still moving forward,
	/// jumping on Space and sliding.
	/// </summary>
	[Fact]
	public void C7_ClassicRunnerRunsChangesLaneAndJumps()
	{
		NewWorld();
		// The floor's top face is at y 0 (centre -0.5, height 1). It spans x -1.5 to 1.5 and z -50
		// to 150, wide enough for the lanes used and long enough for the run.
		GameObject floor = new GameObject("Floor");
		BoxCollider box = floor.AddComponent<BoxCollider>();
		box.center = new Vector3(0, -0.5f, 50);
		box.size = new Vector3(3, 1, 200);
		GameObject player = new GameObject("Player");
		CharacterController controller = player.AddComponent<CharacterController>();
		controller.center = new Vector3(0, 0.2f, 0);
		controller.height = 0.45f;
		controller.radius = 0.1f;
		player.transform.position = new Vector3(-0.02219102f, 0.025f, 0);
		Animation animation = player.AddComponent<Animation>();
		PlayerMove move = player.AddComponent<PlayerMove>();
		// Each clip goes into the public field named clip + "Animation", such as runAnimation or
		// slideLeftAnimation.
		foreach (string clip in new[] { "run", "jump", "slideLeft", "slideRight", "fly", "surf", "sweep" })
			typeof(PlayerMove).GetField(clip + "Animation").SetValue(move, new AnimationClip(clip));
		EngineHost.Run(0.5f);
		// The classic runner moves toward +z here.
		Assert.True(player.transform.position.z > 2);
		Assert.Equal("run", animation.CurrentClip);

		// A swipe is a press at (400, 600) and a release 100 pixels to its left, with a frame
		// after each so the script sees them in separate frames.
		Action swipe = () =>
		{
			EngineHost.MouseMove(new Vector3(400, 600, 0));
			EngineHost.MouseDown();
			EngineHost.Frame();
			EngineHost.MouseMove(new Vector3(300, 600, 0));
			EngineHost.MouseUp();
			EngineHost.Frame();
		};
		swipe();
		float z = player.transform.position.z;
		EngineHost.Run(0.25f);
		Assert.True(player.transform.position.z > z + 1, "runs on while changing lane");
		EngineHost.Run(1);
		// The new x is the start x plus one lane width: -0.02219102 + 0.85 = 0.827809.
		Assert.Equal(0.827809f, player.transform.position.x, 3);

		// Releasing Space starts the jump.
		EngineHost.KeyUp(KeyCode.Space);
		EngineHost.Frame();
		EngineHost.Run(0.2f);
		Assert.True(player.transform.position.y > 0.5f);
		Assert.Equal("jump", animation.CurrentClip);
		while (!controller.isGrounded) EngineHost.Frame();
		// The same swipe made on the ground is read as a slide. The private _characterState field,
		// read through reflection, must show SlideLeft, and the run clip is back a second later.
		swipe();
		EngineHost.Run(0.3f);
		Assert.Equal("SlideLeft", typeof(PlayerMove).GetField("_characterState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(move).ToString());
		EngineHost.Run(1);
		Assert.Equal("run", animation.CurrentClip);
	}

	/// <summary>
	/// Covers the ring of segments, the coin lists, the speed rise on the first crossing and the
	/// train moves.
	/// </summary>
	[Fact]
	public void C8_RingTrackMovesTheNextSegmentBringsCoinsBackAndMovesTrains()
	{
		NewWorld();
		// The static speed is set first so the rise on the first crossing can be checked: 9.9 +
		// 0.3 = 10.2.
		PlayerMove_V_2.speed = 9.9f;
		MapGenerator map = new GameObject("MapGenerator").AddComponent<MapGenerator>();
		GameObject[] trains = { new GameObject("Train1"), new GameObject("Train2") };
		// Three segments sit at z 0, -100 and -200, each with a trigger end 10 units past its
		// start. Only the first end is named Cube_TrainEnd, and it alone carries the two trains,
		// each with a start position of zero.
		for (int i = 0; i < 3; i++)
		{
			GameObject seg = new GameObject("Segment" + i);
			seg.transform.position = new Vector3(0, 0, -100 * i);
			map.myList.Add(seg);
			GameObject end = new GameObject(i == 0 ? "Cube_TrainEnd" : "End");
			end.transform.position = new Vector3(0, 0, -100 * i - 10);
			end.AddComponent<BoxCollider>().isTrigger = true;
			CallingMapMathodAtTriggerenter trigger = end.AddComponent<CallingMapMathodAtTriggerenter>();
			if (i == 0)
				foreach (GameObject t in trains)
				{
					trigger.myListOfTrains.Add(t.transform);
					trigger.StartPositionOfTrains.Add(Vector3.zero);
				}
		}
		map.Coin_List_map1.Add(new GameObject("Coin1"));
		map.Coin_List_map1.Add(new GameObject("Coin2"));
		foreach (GameObject c in map.Coin_List_map1) c.SetActive(false);
		CharacterController player = new GameObject("MymanCube").AddComponent<CharacterController>();
		player.radius = 0.1f;
		EngineHost.Frame();

		// The asserts come straight after Move, with no frame between, so the trigger's work runs
		// inside Move. Crossing z -10 sends the passed segment to -300, 100 past the last one, and
		// sets the count to 2.
		player.Move(new Vector3(0, 0, -10));
		Assert.Equal(-300f, map.myList[0].transform.position.z);
		Assert.Equal(2, MapGenerator.mapCountno);
		Assert.Equal(10.2f, PlayerMove_V_2.speed, 3);
		// The coins come back one by one: the first within 0.1 s, the second within 0.2 s.
		EngineHost.Run(0.1f);
		Assert.True(map.Coin_List_map1[0].activeSelf);
		Assert.False(map.Coin_List_map1[1].activeSelf);
		EngineHost.Run(0.1f);
		Assert.True(map.Coin_List_map1[1].activeSelf);
		// The trains are moved in turn. The first is at -1400 by 0.55 s while the second still
		// waits at 0, and the second gets there by 1.05 s.
		EngineHost.Run(0.35f);
		Assert.Equal(-1400f, trains[0].transform.position.z);
		Assert.Equal(0f, trains[1].transform.position.z);
		EngineHost.Run(0.5f);
		Assert.Equal(-1400f, trains[1].transform.position.z);

		// Six coins are added: the first two go to map 2 and the other four to map 3, all switched
		// off so their return can be seen.
		for (int c = 0; c < 6; c++) (c < 2 ? map.Coin_List_map2 : map.Coin_List_map3).Add(new GameObject("Coin"));
		foreach (GameObject c in map.Coin_List_map2.Concat(map.Coin_List_map3)) c.SetActive(false);
		// The player is now at z -110, on the second segment's end. That segment moves from -100
		// to -400, and speed stays 10.2, unlike on the first crossing.
		player.Move(new Vector3(0, 0, -100));
		Assert.Equal(-400f, map.myList[1].transform.position.z);
		Assert.Equal(10.2f, PlayerMove_V_2.speed, 3);
		// At z -210 the third end is crossed, and within 0.5 s all four coins of map 3 are back.
		player.Move(new Vector3(0, 0, -100));
		EngineHost.Run(0.5f);
		Assert.True(map.Coin_List_map3.All(c => c.activeSelf));
		Assert.Equal(0, EngineHost.Exceptions);
	}

	/// <summary>
	/// Only a trigger named Coin_Cube is counted, shown in the text and hidden; other triggers are
	/// left alone.
	/// </summary>
	[Fact]
	public void C9_TriggerCoinsAreCountedShownAndHidden()
	{
		NewWorld();
		GameObject player = new GameObject("Player");
		CharacterController controller = player.AddComponent<CharacterController>();
		controller.radius = 0.1f;
		CoinTriggerDetectionWithPlayer counter = player.AddComponent<CoinTriggerDetectionWithPlayer>();
		counter.CoinCounterText = new GameObject("CoinText").AddComponent<TextMesh>();
		GameObject coin = new GameObject("Coin_Cube");
		coin.transform.position = new Vector3(0, 0, -1);
		coin.AddComponent<BoxCollider>().isTrigger = true;
		GameObject other = new GameObject("Bush");
		other.transform.position = new Vector3(0, 0, -3);
		other.AddComponent<BoxCollider>().isTrigger = true;
		// A frame runs first so the counter's start-up code has run before the moves.
		EngineHost.Frame();
		// The two moves pass the coin at z -1 and then the bush at z -3.
		controller.Move(new Vector3(0, 0, -1));
		controller.Move(new Vector3(0, 0, -2));
		Assert.Equal(1, CoinTriggerDetectionWithPlayer.CoinCollectedCounter);
		Assert.Equal("1", counter.CoinCounterText.text);
		Assert.False(coin.activeSelf);
		Assert.True(other.activeSelf);
	}

	/// <summary>
	/// Space draws a value that is neither in the exclusion list nor equal to the last value.
	/// </summary>
	[Fact]
	public void C10_SpaceDrawsAValueOutsideTheExclusionListAndTheLastValue()
	{
		NewWorld();
		RandomVAlueExclusion r = new GameObject("Random").AddComponent<RandomVAlueExclusion>();
		// With 0 to 12 excluded and 13 as the last value, the first draw must give 14. That makes
		// 14 the last value, so the second draw must give 13.
		r.exclusionList.AddRange(Enumerable.Range(0, 13));
		r.lastGeneratedValue = 13;
		EngineHost.KeyUp(KeyCode.Space);
		EngineHost.Frame();
		Assert.Equal(14, r.FinalRendonValueGenerated);
		EngineHost.KeyUp(KeyCode.Space);
		EngineHost.Frame();
		Assert.Equal(13, r.FinalRendonValueGenerated);
	}

	/// <summary>
	/// Covers the leave time, the copy constructor and the constructor that takes a transform.
	/// </summary>
	[Fact]
	public void C11_SplineNodeLeaveTimeCopyAndTransform()
	{
		NewWorld();
		SplineNode node = new SplineNode("A", new Vector3(1, 2, 3), Quaternion.Euler(0, 90, 0), 2f, 0.5f, new Vector2(0.1f, 0.9f));
		// The leave time is arrival plus break: 2 + 0.5 = 2.5.
		Assert.Equal(2.5f, node.GetLeaveTime());
		SplineNode copy = new SplineNode(node);
		// Both sides are object arrays, which xUnit compares element by element, so all six fields
		// of the copy must equal the node's.
		Assert.Equal(new object[] { "A", node.Point, node.Rot, 2f, 0.5f, node.EaseIO }, new object[] { copy.Name, copy.Point, copy.Rot, copy.ArrivalTime, copy.BreakTime, copy.EaseIO });
		Transform t = new GameObject("T").transform;
		t.position = new Vector3(4, 5, 6);
		t.eulerAngles = new Vector3(0, 45, 0);
		// Built from a transform, the node takes its position and rotation. With an arrival of 1
		// its leave time is also 1, so the break time is 0.
		SplineNode fromTransform = new SplineNode("B", t, 1f);
		Assert.Equal(t.position, fromTransform.Point);
		Assert.Equal(t.rotation, fromTransform.Rot);
		Assert.Equal(1f, fromTransform.GetLeaveTime());
	}
}
