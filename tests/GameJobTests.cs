// One test for each game job, G1 to G18, through the example's scene and its commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a game with Game.Start, which uses a new prefs folder unless one is passed, and
/// drives it with taps, swipes, keys and waits. The asserts read the screens as 0 home, 1 running,
/// 2 pause, 3 settings, 4 characters, 5 shop, 6 missions, 7 after the run has ended, and 8 help.
/// </summary>
public class GameJobTests
{
	[Fact]
	public void G1_FirstStartWritesDefaultsAndLaterStartShowsWhatWasSaved()
	{
		// A new folder gives a first start, which must write and show these defaults: 1000 coins,
		// 2500 for each upgrade, mission set 1, character 1 and a 1x multiplier.
		Game game = Game.Start();
		Assert.Equal(0, Game.Screen);
		Assert.Equal(1000, Game.Pref("TotalCoins"));
		Assert.Equal(2500, Game.Pref("CurrentValueOfMagnetUpgrade"));
		Assert.Equal(1, Game.Pref("CurrentMissionSetNo"));
		Assert.Equal(1, Game.Pref("PlayerSelected"));
		Assert.Equal(1, Game.Pref("CurrentScoreMultiplier"));
		Assert.Equal("1000", Game.Text("TotalCoinAtShopScreen"));
		foreach (string upgrade in new[] { "CAPCOPTER", "MAGNET", "SUPERSHOES", "SURFBOARD", "DOUBLERUN" })
			Assert.Equal("2500", Game.Text("Cost_" + upgrade));
		Assert.Equal("1x", Game.Text("ScoreMultiplierText"));
		Assert.Contains(" model: Player1 ", game.Show());

		// Buying the second character spends all 1000 coins, and the start on the same folder must
		// then read and show 0. Start's return value is not needed here, because Find and Text
		// work on the newest scene's root.
		game.Tap("MeButton");
		game.Tap("PlayerNextButton");
		game.Tap("BuyPlayer_2");
		Game.Start(game.Folder);
		Assert.Equal(0, Game.Pref("TotalCoins"));
		Assert.Equal("0", Game.Text("TotalCoinAtMeScreen"));
	}

	[Fact]
	public void G2_TapToStartRunsAndTheScoreRisesEvery018sBySpeedTimesMultiplier()
	{
		Game game = Game.Start();
		game.StartRun();
		game.Wait(1);
		float z = game.PlayerPosition.z;
		List<int> scores = new List<int>();
		// 60 frames are one second at the rate WaitUntil assumes. The score text is read each
		// frame, and only changes are kept. One step every 0.18 s gives 5 or 6 steps in a second,
		// so 6 or 7 distinct values counting the first, and every step must be 5.
		for (int i = 0; i < 60; i++)
		{
			EngineHost.Frame();
			int score = int.Parse(Game.Text("ScoreCounterText"));
			if (scores.Count == 0 || scores.Last() != score) scores.Add(score);
		}
		Assert.True(game.PlayerPosition.z < z - 4);
		Assert.InRange(scores.Count, 6, 7);
		for (int i = 1; i < scores.Count; i++) Assert.Equal(5, scores[i] - scores[i - 1]);
	}

	[Fact]
	public void G3_SwipesChangeLaneJumpSweepAndDrop()
	{
		Game game = Game.Start();
		game.StartRun();
		game.Swipe("left");
		game.Wait(0.3f);
		// One lane to the left is x 0.827809, 0.85 from the start x -0.02219102. A second left
		// swipe leaves the player there, so there is no further lane that way.
		Assert.Equal(0.827809f, game.PlayerPosition.x, 3);
		game.Swipe("left");
		game.Wait(0.3f);
		Assert.Equal(0.827809f, game.PlayerPosition.x, 3);

		// A swipe up in the left lane plays jump_up_2 and counts a left-lane jump. A swipe down
		// while still in the air drops the player below y 0.1 within 0.1 s and counts a left-lane
		// sweep.
		game.Swipe("up");
		Assert.Equal("jump_up_2", game.Clip());
		Assert.Equal(1, PlayerMove_V_2.jump_LeftLane_Counter);
		game.Swipe("down");
		game.Wait(0.1f);
		Assert.True(game.PlayerPosition.y < 0.1f, "a swipe down in the air drops fast");
		Assert.Equal(1, PlayerMove_V_2.sweep_LeftLane_Counter);
		game.Wait(0.5f);

		// Three right swipes go from the left lane to the centre to the right lane, x -0.872191 =
		// -0.02219102 - 0.85; the third swipe changes nothing.
		game.Swipe("right");
		game.Wait(0.3f);
		game.Swipe("right");
		game.Wait(0.3f);
		game.Swipe("right");
		game.Wait(0.3f);
		Assert.Equal(-0.872191f, game.PlayerPosition.x, 3);
		// On the ground in the right lane, a swipe down plays sweep and counts a right-lane sweep.
		game.Swipe("down");
		Assert.Equal("sweep", game.Clip());
		Assert.Equal(1, PlayerMove_V_2.sweep_RightLane_Counter);
	}

	[Fact]
	public void G4_CrossingASegmentEndPlacesTheNextSegmentAndSpeedsUp()
	{
		Game game = Game.Start();
		game.StartRun();
		RandamMapGenerator map = game.Scene.MapGenerator;
		// myCurrentMapListNumbers holds the segment indexes in use, the first being the one being
		// run. The passed index, the whole list and the last generated value are kept to check the
		// placement.
		int passed = map.myCurrentMapListNumbers[0];
		List<int> current = new List<int>(map.myCurrentMapListNumbers);
		int lastPlaced = map.lastGeneratedValue;
		// The five coins ahead in the starting lane are taken first, then a left swipe is made
		// before waiting for the first segment to be passed.
		Assert.True(game.WaitUntil(() => CoinBehaviour_FakeCollider.coinCounter == 5, 8));
		game.Swipe("left");
		Assert.True(game.WaitUntil(() => map.myCurrentMapListNumbers[0] != passed, 10));

		// The new segment goes to the third slot. It was not in use before, differs from the last
		// generated value and is placed at z -300. Speed is then 5.3 and the player's audio pitch
		// 1.01.
		int placed = map.myCurrentMapListNumbers[2];
		Assert.DoesNotContain(placed, current);
		Assert.NotEqual(lastPlaced, placed);
		Assert.Equal(-300f, game.Scene.Segments[placed].transform.position.z);
		Assert.Equal(5.3f, PlayerMove_V_2.speed, 3);
		Assert.Equal(1.01f, game.Scene.Player.GetComponent<AudioSource>().pitch, 3);
		// Segment indexes start at 0 while the coin list fields are numbered from 1, hence passed
		// + 1. The passed segment's coins are all off at once and all back within 0.5 s.
		List<GameObject> coins = (List<GameObject>)typeof(RandamMapGenerator).GetField("Coin_List_map" + (passed + 1)).GetValue(map);
		Assert.All(coins, c => Assert.False(c.activeSelf));
		game.Wait(0.5f);
		Assert.All(coins, c => Assert.True(c.activeSelf));
	}

	[Fact]
	public void G5_CoinsAreCountedWithStarsAndSoundsAndTheMagnetTakesOtherLanes()
	{
		Game game = Game.Start();
		game.StartRun();
		Assert.True(game.WaitUntil(() => CoinBehaviour_FakeCollider.coinCounter == 5, 8));
		Assert.Equal("5", Game.Text("CoinCounterText"));
		// The star effect is off when checked after the fifth coin and on right after the sixth.
		// The sixth coin is the first child named Coin of the next segment, placed 1 unit ahead.
		GameObject star = Game.Find("StarEffect");
		Assert.False(star.activeSelf);
		game.PlaceAhead(game.Scene.Segments[game.Scene.MapGenerator.myCurrentMapListNumbers[1]].transform.Cast<Transform>().First(t => t.name == "Coin").gameObject, 1);
		Assert.True(game.WaitUntil(() => CoinBehaviour_FakeCollider.coinCounter == 6, 1));
		Assert.True(star.activeSelf);
		// Pickup sounds cycle through five clips, so the sixth coin plays PickUpCoin_1 again.
		string[] sounds = EngineHost.LogLines.Where(l => l.StartsWith("Sound: PickUpCoin")).ToArray();
		Assert.Equal(new[] { "Sound: PickUpCoin_1", "Sound: PickUpCoin_2", "Sound: PickUpCoin_3", "Sound: PickUpCoin_4", "Sound: PickUpCoin_5", "Sound: PickUpCoin_1" }, sounds);

		// In a second, fresh game the player moves to the left lane and takes the magnet. The five
		// coins of the starting lane are still counted while the player stays at x 0.827809.
		game = Game.Start();
		game.StartRun();
		game.Swipe("left");
		game.PlaceAhead(game.Scene.Powers.MegnetObject, 2);
		Assert.True(game.WaitUntil(() => CoinBehaviour_FakeCollider.coinCounter == 5, 8));
		Assert.Equal(0.827809f, game.PlayerPosition.x, 3);
	}

	[Fact]
	public void G6_PickupsSwitchTheirPowersOnWithABarThatShrinksUntilOff()
	{
		Game game = Game.Start();
		game.StartRun();
		game.Swipe("left");
		PowerManagerScript p = game.Scene.Powers;
		game.PlaceAhead(p.MegnetObject, 2);
		Assert.True(game.WaitUntil(() => PlayerMove_V_2.isMegnetPowerOn, 1));
		// The magnet bar's full width is recorded right after pickup, to compare against later.
		float full = p.MegnetPowerIndicatorScale.localScale.x;
		GameObject[] pickups = { p.SuperShoseObject, p.SurfObject, p.ScoreMultiplierObject, p.CoinBagObject, p.CapCopterObject };
		// The other pickups are placed 1.5, 3, 4.5, 6 and 7.5 units ahead, so they are met in that
		// order within the next 2.5 s.
		for (int i = 0; i < pickups.Length; i++) game.PlaceAhead(pickups[i], 1.5f + 1.5f * i);
		// The coin bag's spots are replaced with three references to one object standing at the
		// bag's place.
		GameObject bagSpot = new GameObject("BagSpot");
		bagSpot.transform.position = p.CoinBagObject.transform.position;
		p.CoinBagPositionLists = new List<GameObject> { bagSpot, bagSpot, bagSpot };
		game.Wait(2.5f);
		// After these pickups the asserts expect the magnet in hand, jump speed 7, the surfboard
		// on and speed 6.0. They also expect a 2x score multiplier, one bag counted, flight above
		// y 1 and the magnet bar shown.
		Assert.True(Game.Find("MagnetInHand1").activeSelf);
		Assert.Equal(7f, PlayerMove_V_2.jumpSpeed);
		Assert.True(PlayerMove_V_2.isSurfPowerOn);
		Assert.Equal(6.0f, PlayerMove_V_2.speed, 3);
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.Equal(1, PlayerMove_V_2.CoinBag_Collected_Counter);
		Assert.True(PlayerMove_V_2.isFlyPowerOn);
		Assert.True(game.PlayerPosition.y > 1, "flying");
		Assert.True(p.MegnetPowerIndicatorObjs.activeSelf);
		game.Wait(7.5f);
		// About ten seconds after the pickup the bar is at half its width. Twelve seconds later
		// every power is off and jump speed is back to 5.05.
		Assert.InRange(p.MegnetPowerIndicatorScale.localScale.x, full * 0.45f, full * 0.55f);
		Assert.Contains("bars: MagnetBar 5", game.Show());
		game.Wait(12);
		Assert.False(p.MegnetPowerIndicatorObjs.activeSelf);
		Assert.False(PlayerMove_V_2.isFlyPowerOn);
		Assert.False(PlayerMove_V_2.isMegnetPowerOn);
		Assert.Equal(1, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.Equal(5.05f, PlayerMove_V_2.jumpSpeed);
	}

	[Fact]
	public void G7_SpecialItemsCountTowardTheirSetAndTheKeyEndsIt()
	{
		Game game = Game.Start();
		SpecialObjectManager m = game.Scene.SpecialObjects;
		game.StartRun();
		// The four items of set 1 are taken one by one, each placed 2 units ahead with 0.8 s to
		// reach it. The counter reads 1, 2 and 3 after the first three, and the fourth ends the
		// set.
		for (int i = 0; i < 4; i++)
		{
			game.PlaceAhead(m.SpecialObjectList_1[i], 2);
			game.Wait(0.8f);
			if (i < 3) Assert.Equal(i + 1, SpecialObjectManager.SpecialObjectsCounter);
		}
		// Ending the set tints the first pause-screen item's red to 127/255, moves to list 2,
		// resets the counter and stores the two prefs below.
		Assert.Equal(127 / 255f, m.SpecialObjectList_AtPauseScreen_1[0].renderer.material.color.r, 3);
		Assert.Equal(2, SpecialObjectManager.SelectedListNumber);
		Assert.Equal(0, SpecialObjectManager.SpecialObjectsCounter);
		Assert.Equal(250, Game.Pref("BonusCoinBunch"));
		Assert.Equal(700, Game.Pref("DistanceFector"));
		Assert.True(game.WaitUntil(() => Game.Screen == 7, 10));
		// When the run ends, the total is the 1000 start coins plus the 5 run coins plus 200 more.
		Assert.Equal(1000 + 5 + 200, Game.Pref("TotalCoins"));
		Assert.Equal(2, Game.Pref("SpecialPowerListNumber"));
	}

	[Fact]
	public void G8_CrashKillsThePlayerAndGameOverSavesTheRun()
	{
		Game game = Game.Start();
		game.StartRun();
		// Death is seen through the static isDead. The player plays die, the bull plays BullKill,
		// the main camera gets an iTween and one interstitial is shown.
		Assert.True(game.WaitUntil(() => PlayerMove_V_2.isDead, 15));
		Assert.Equal("die", game.Clip());
		Assert.Equal("BullKill", Game.Find("Bull").GetComponent<Animation>().CurrentClip);
		Assert.NotNull(game.Scene.MainCamera.GetComponent<iTween>());
		Assert.Equal(1, Game.Logged("AdMob: interstitial shown"));
		Assert.True(game.WaitUntil(() => Game.Screen == 7, 2));
		// scoreOfRun is read once the run has ended. TotalRun and Run_highScore both add 10 to it,
		// the 5 coins times 2, and the 5 coins are also added to the 1000 start coins.
		int score = PlayerMove_V_2.scoreOfRun;
		Assert.Equal("X 0", Game.Text("BagScoreText"));
		Assert.Equal(1005, Game.Pref("TotalCoins"));
		Assert.Equal(score + 5 * 2, Game.Pref("TotalRun"));
		Assert.Equal(5, Game.Pref("Coin_highScore"));
		Assert.Equal(score + 10, Game.Pref("Run_highScore"));
		Assert.Equal(1, Game.Logged("PlayGameServices.init"));
		Assert.True(game.Scene.HighScoreScene.activeSelf);
		Assert.Equal("" + (score + 10), Game.Text("HighScoreText"));

		// Tapping the high-score panel closes it and shows the coin and total results, with five
		// Coin sounds logged.
		game.Tap("HighScoreScene");
		game.Wait(1);
		Assert.False(game.Scene.HighScoreScene.activeSelf);
		Assert.Equal("5", Game.Text("CoinScoreText"));
		Assert.Equal("1005", Game.Text("TotalCoinText"));
		Assert.Equal(5, Game.Logged("Sound: Coin"));
	}

	[Fact]
	public void G9_PauseStopsTimeChecksMissionsAndResumeCountsDown()
	{
		Game game = Game.Start();
		game.StartRun();
		game.Wait(1);
		game.Tap("PauseButton");
		Assert.Equal(2, Game.Screen);
		// The pause sets timeScale to about 0, so a second of frames leaves the player's z
		// unchanged.
		Assert.True(Time.timeScale < 0.001f);
		Assert.Equal("Collect 1 Magnet.", Game.Text("Mission_1_P_Text"));
		Assert.False(Game.Find("Mission_1_P_Done").activeSelf);
		Assert.Equal(1, Game.Logged("AdMob: interstitial shown"));
		float z = game.PlayerPosition.z;
		game.Wait(1);
		Assert.Equal(z, game.PlayerPosition.z, 3);

		// The countdown text is sampled each frame while it is on, and only changes are kept. It
		// must show 3, 2, 1 and GO! in that order before switching off. After it the run is back
		// at screen 1 with timeScale 1 and moves more than 2 units in 0.5 s.
		game.Tap("ResumeButton");
		GameObject seconds = Game.Find("SecondsText");
		List<string> counts = new List<string> { Game.Text("SecondsText") };
		while (seconds.activeSelf)
		{
			EngineHost.Frame();
			if (seconds.activeSelf && Game.Text("SecondsText") != counts.Last()) counts.Add(Game.Text("SecondsText"));
		}
		Assert.Equal(new[] { "3", "2", "1", "GO!" }, counts);
		Assert.Equal(1, Game.Screen);
		Assert.Equal(1f, Time.timeScale);
		game.Wait(0.5f);
		Assert.True(game.PlayerPosition.z < z - 2);

		// With all three missions marked done, the multiplier shows 2x on both pauses, so it is
		// raised once and not again. The 4.5 s wait after each resume lets the countdown end
		// first.
		for (int i = 1; i <= 3; i++) Game.SetPref("Mission_" + i + "_Completion", 1);
		for (int pause = 1; pause <= 2; pause++)
		{
			Assert.True(game.Tap("PauseButton"));
			Assert.Equal("2x", Game.Text("ScoreMultiplierText"));
			game.Wait(1);
			Assert.True(game.Tap("ResumeButton"));
			game.Wait(4.5f);
		}
	}

	[Fact]
	public void G10_AllThreeMissionsRaiseTheMultiplierAndTheNextStartShowsTheNextSet()
	{
		Game game = Game.Start();
		Assert.Equal("Collect 1 Magnet.", Game.Text("Mission_1_Text"));
		Assert.Equal("Run 1000 Meters", Game.Text("Mission_3_Text"));
		// Missions 2 and 3 are marked done beforehand, and the magnet placed ahead completes
		// mission 1 during the run.
		Game.SetPref("Mission_2_Completion", 1);
		Game.SetPref("Mission_3_Completion", 1);
		game.StartRun();
		game.PlaceAhead(game.Scene.Powers.MegnetObject, 2);
		Assert.True(game.WaitUntil(() => Game.Screen == 7, 20));
		// When the run ends, the multiplier pref is 2 and mission 1's completion is cleared to 0
		// for the next set.
		Assert.Equal(2, Game.Pref("CurrentScoreMultiplier"));
		Assert.Equal(0, Game.Pref("Mission_1_Completion"));

		// The next start on the same folder shows set 2: its first mission, the set number in red
		// and the 2x multiplier.
		Game.Start(game.Folder);
		Assert.Equal("Collect 1 SurfBoard.", Game.Text("Mission_1_Text"));
		Assert.Equal("<color=red>2</color>", Game.Text("MissionSetNumber"));
		Assert.Equal("2x", Game.Text("ScoreMultiplierText"));
	}

	[Fact]
	public void G11_ShopUpgradesCostCoinsDoubleAndStopAtFour()
	{
		Game game = Game.Start();
		// The coins are written and the game restarted on the same folder so the shop reads 38000.
		Game.SetPref("TotalCoins", 38000);
		game = Game.Start(game.Folder);
		game.Tap("ShopButton");
		Assert.Equal(5, Game.Screen);
		game.Tap("_StoreButton");
		Assert.True(Game.Find("StoreTab").activeSelf);
		game.Tap("_PowerUpsButton");
		// Each buy doubles the cost: 2500 + 5000 + 10000 + 20000 = 37500, so 38000 leaves 500
		// after four buys, and the fourth buy hides the button.
		game.Tap("Buy_MAGNET");
		Assert.Equal(35500, Game.Pref("TotalCoins"));
		Assert.Equal("5000", Game.Text("Cost_MAGNET"));
		Assert.True(Game.Find("UpgradeBar_MAGNET1").activeSelf);
		Assert.False(Game.Find("UpgradeBar_MAGNET2").activeSelf);
		for (int i = 0; i < 3; i++) game.Tap("Buy_MAGNET");
		Assert.Equal(500, Game.Pref("TotalCoins"));
		Assert.False(Game.Find("Buy_MAGNET").activeSelf);
		Assert.Equal(4, Game.Pref("UpgradeCounterMagnet"));

		// The surfboard's 2500 is more than the 500 left. The not-enough message shows, coins and
		// the counter stay unchanged, and the message is gone within 2.5 s.
		game.Tap("Buy_SURFBOARD");
		Assert.True(Game.Find("NotEnoughCoins").activeSelf);
		Assert.Equal(500, Game.Pref("TotalCoins"));
		Assert.Equal(0, Game.Pref("UpgradeCounterSurfBoard"));
		game.Wait(2.5f);
		Assert.False(Game.Find("NotEnoughCoins").activeSelf);
	}

	[Fact]
	public void G12_CharactersAreBrowsedBoughtAndSelected()
	{
		Game game = Game.Start();
		game.Tap("MeButton");
		Assert.Equal(4, Game.Screen);
		// The characters are browsed in order from Max to Lou, the fifth and last. The previous
		// button is hidden on the first character and the next button on the last.
		Assert.Equal("Max", Game.Text("PlayerNo"));
		Assert.False(Game.Find("PlayerPreviousButton").activeSelf);
		game.Tap("PlayerNextButton");
		Assert.Equal("Rio", Game.Text("PlayerNo"));
		// Buying Rio spends all 1000 coins, marks it unlocked and hides its buy button. Selecting
		// it stores 2 and puts RioTexture on the player material.
		game.Tap("BuyPlayer_2");
		Assert.Equal(0, Game.Pref("TotalCoins"));
		Assert.Equal(1, Game.Pref("isUnlockedPlaye_2"));
		Assert.False(Game.Find("BuyPlayer_2").activeSelf);
		game.Tap("SelectPlayer");
		Assert.Equal(2, Game.Pref("PlayerSelected"));
		Assert.Equal("RioTexture", game.Scene.MainPlayerMaterial.mainTexture.name);
		// The third character is locked, so selecting it keeps 2 and shows the not-enough message.
		// Buying the fifth fails the same way with no coins left.
		game.Tap("PlayerNextButton");
		game.Tap("SelectPlayer");
		Assert.Equal(2, Game.Pref("PlayerSelected"));
		Assert.True(Game.Find("NotEnoughCoins").activeSelf);
		for (int i = 0; i < 2; i++) game.Tap("PlayerNextButton");
		Assert.Equal("Lou", Game.Text("PlayerNo"));
		Assert.False(Game.Find("PlayerNextButton").activeSelf);
		game.Tap("BuyPlayer_5");
		Assert.True(Game.Find("NotEnoughCoins").activeSelf);
		Assert.Equal(0, Game.Pref("isUnlockedPlaye_5"));

		// The next run uses the chosen character: the scene shows Player2, the high-score screen
		// its picture, and the game-over model shares the player material.
		game.Tap("GoHomeButton");
		game.Wait(1);
		game.RunIntoObstacle();
		Assert.Contains(" model: Player2 ", game.Show());
		Assert.True(Game.Find("HighScorePlayer2").activeSelf);
		Assert.Same(game.Scene.MainPlayerMaterial, game.Scene.GameOverPlayer.GetComponent<Renderer>().sharedMaterial);
	}

	[Fact]
	public void G13_SoundSwitchesAndHelpAndSettingsFromPauseGoBackToPause()
	{
		Game game = Game.Start();
		game.Tap("SettingButton");
		Assert.Equal(3, Game.Screen);
		// The button named Sound_OnButtion switches sound off (volume 0, text Sound Off), and
		// Sound_OffButtion switches it back on.
		game.Tap("Sound_OnButtion");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("<color=yellow>Sound Off </color>", Game.Text("SoundStateText"));
		game.Tap("Sound_OffButtion");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("<color=yellow>Sound On </color>", Game.Text("SoundStateText"));
		// Help is screen 8, and its back button returns to settings.
		game.Tap("Help_Buttion");
		Assert.Equal(8, Game.Screen);
		game.Tap("BackButton");
		Assert.Equal(3, Game.Screen);

		game.Tap("GoHomeButton");
		game.Wait(1);
		game.StartRun();
		game.Tap("PauseButton");
		game.Wait(1);
		// Settings opened from the pause screen return to pause, screen 2, not home.
		game.Tap("SettingButton");
		Assert.Equal(3, Game.Screen);
		game.Tap("BackButton");
		Assert.Equal(2, Game.Screen);
	}

	[Fact]
	public void G14_HomeResetsTheGameReplayStartsANewRun()
	{
		Game game = Game.Start();
		// From each menu screen, Home returns to screen 0 after a second's wait.
		foreach (string screen in new[] { "MeButton", "ShopButton", "MissionButton", "SettingButton" })
		{
			game.Tap(screen);
			Assert.NotEqual(0, Game.Screen);
			game.Tap("GoHomeButton");
			game.Wait(1);
			Assert.Equal(0, Game.Screen);
		}
		game.StartRun();
		game.Tap("PauseButton");
		game.Wait(1);
		// Home from the pause screen also restores timeScale to 1.
		game.Tap("GoHomeButton");
		game.Wait(1);
		Assert.Equal(0, Game.Screen);
		Assert.Equal(1f, Time.timeScale);

		// Replay after the run has ended starts a new run at once, with coins reset to 0 and the
		// player script on.
		game.RunIntoObstacle();
		game.Tap("HighScoreScene");
		game.Tap("ReplayButton");
		game.Wait(0.1f);
		Assert.Equal(1, Game.Screen);
		Assert.Equal(0, CoinBehaviour_FakeCollider.coinCounter);
		Assert.True(game.Scene.PlayerScript.enabled);
		Assert.True(game.WaitUntil(() => Game.Screen == 7, 20));
		game.Wait(1);

		// Going home through the shop after the run has ended puts the player back at a fixed
		// start position with its script off, and the mission screen is 6.
		game.Tap("GoShopButton");
		Assert.Equal(5, Game.Screen);
		game.Tap("GoHomeButton");
		game.Wait(1);
		Assert.Equal(0, Game.Screen);
		Assert.Equal(new Vector3(-0.09966487f, 0.03100211f, 72.25043f), game.PlayerPosition);
		Assert.False(game.Scene.PlayerScript.enabled);
		game.Tap("MissionButton");
		Assert.Equal(6, Game.Screen);
	}

	[Fact]
	public void G15_LeaderboardsSignInOnceThenShowAndGameOverSubmits()
	{
		Game game = Game.Start();
		// The first tap signs in once and shows an empty list. After the second tap there is still
		// only one line containing "Leaderboards:".
		game.Tap("LeaderboardButton");
		Assert.Equal(1, Game.Logged("PlayGameServices: signed in"));
		Assert.Equal(1, Game.Logged("Leaderboards: no scores"));
		Assert.False(GLeaderboard.fProcessing);
		Assert.True(GLeaderboard.fProcessSuccess);
		game.Tap("LeaderboardButton");
		Assert.Equal(1, Game.Logged("Leaderboards:"));

		// The end of the run submits the stored best run to the board named in ConstSocial. The
		// game-over leaderboard button then lists that score.
		game.RunIntoObstacle();
		int best = Game.Pref("Run_highScore");
		Assert.Equal(1, Game.Logged("score " + best + " submitted to " + ConstSocial.LeaderboardID));
		Assert.True(GLeaderboard.fProcessSuccess);
		game.Tap("HighScoreScene");
		game.Tap("GameOverLeaderboardButton");
		Assert.Equal(1, Game.Logged("Leaderboards: " + ConstSocial.LeaderboardID + " " + best));
	}

	[Fact]
	public void G16_RateUsOpensTheStoreAtMostOncePer3s()
	{
		Game game = Game.Start();
		game.RunIntoObstacle();
		game.Tap("HighScoreScene");
		// Two taps in a row open the store page once; after 3 s a third tap opens it again.
		game.Tap("RateUsButton");
		game.Tap("RateUsButton");
		Assert.Equal(1, Game.Logged("OpenURL: " + ConstSocial.rateURL));
		game.Wait(3);
		game.Tap("RateUsButton");
		Assert.Equal(2, Game.Logged("OpenURL: " + ConstSocial.rateURL));
	}

	[Fact]
	public void G17_BackKeyOpensAndClosesTheExitPopupAndYesQuits()
	{
		Game game = Game.Start();
		// Escape opens the exit popup with its backdrop, and a second escape closes both within
		// 0.2 s.
		game.Key("escape");
		Assert.True(Game.Find("ExitPopUp").activeSelf);
		Assert.True(Game.Find("TransparentBG").activeSelf);
		game.Key("escape");
		game.Wait(0.2f);
		Assert.False(Game.Find("ExitPopUp").activeSelf);
		Assert.False(Game.Find("TransparentBG").activeSelf);

		// Escape from settings returns home.
		game.Tap("SettingButton");
		game.Key("escape");
		Assert.Equal(0, Game.Screen);

		game.Key("escape");
		game.Wait(0.5f);
		GameObject yes = Game.Find("YesToExitPopUp");
		// The press on Yes is placed through the GUI camera's screen point. While held, the button
		// grows to 1.25 and its green drops to 0.8. On release it returns to scale 1 and quitting
		// is requested.
		EngineHost.MouseMove(game.Scene.GuiCamera.WorldToScreenPoint(yes.transform.position));
		EngineHost.MouseDown();
		EngineHost.Frame();
		Assert.Equal(1.25f, yes.transform.localScale.x, 3);
		Assert.Equal(0.8f, yes.renderer.material.color.g, 3);
		EngineHost.MouseUp();
		EngineHost.Frame();
		Assert.Equal(1f, yes.transform.localScale.x, 3);
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void G18_InterstitialsOnPauseAndDeathAndOneBannerAtATime()
	{
		Game game = Game.Start();
		// Running into an obstacle requests and shows one interstitial. Pausing the replayed run
		// shows a second one, and processing has finished afterwards.
		game.RunIntoObstacle();
		Assert.Equal(1, Game.Logged("AdMob: interstitial requested"));
		Assert.Equal(1, Game.Logged("AdMob: interstitial shown"));
		game.Tap("HighScoreScene");
		game.Tap("ReplayButton");
		game.Wait(1);
		game.Tap("PauseButton");
		Assert.Equal(2, Game.Logged("AdMob: interstitial shown"));
		Assert.False(MyAdMobManager.fProcessing);

		// Creating top then bottom makes only one banner. After hide, show and refresh, one hidden
		// line, one shown line and two refresh lines are expected.
		MyAdMobManager.CreateBannerTop();
		MyAdMobManager.CreateBannerBottom();
		Assert.Equal(1, Game.Logged("AdMob: banner created"));
		MyAdMobManager.HideBanner();
		MyAdMobManager.ShowBanner();
		MyAdMobManager.RefreshAD();
		Assert.Equal(1, Game.Logged("AdMob: banner hidden"));
		Assert.Equal(1, Game.Logged("AdMob: banner shown"));
		Assert.Equal(2, Game.Logged("AdMob: banner refreshed"));
		// After DestroyBanner a new bottom banner is created at BottomCenter, the first line with
		// that text.
		MyAdMobManager.DestroyBanner();
		MyAdMobManager.CreateBannerBottom();
		Assert.Equal(1, Game.Logged("AdMob: banner created at BottomCenter"));
	}
}
