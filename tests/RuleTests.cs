// The rules, branches and error paths the jobs rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact drives the game through Game helpers and then checks saved prefs, static flags on game
/// classes, or visible UI text and objects.
/// </summary>
public class RuleTests
{
	[Fact]
	public void Prefs_MissingEditedOrUncheckedValuesReadAsFalse()
	{
		Game.Start();
		int i;
		// A key that was never written reads as false rather than throwing.
		Assert.False(Prefs.GetInt("NoSuchKey", out i));
		Prefs.SetInt("Coins", 10);
		Assert.True(Prefs.GetInt("Coins", out i));
		Assert.Equal(10, i);
		// Writing straight to PlayerPrefs, past the Prefs wrapper, makes the next Prefs.GetInt
		// fail and zero its out value, even though the key exists.
		PlayerPrefs.SetInt("Coins", 99);
		Assert.False(Prefs.GetInt("Coins", out i));
		Assert.Equal(0, i);

		string s;
		Prefs.SetString("Name", "Ann");
		Assert.True(Prefs.GetString("Name", out s));
		// Overwriting only the companion "_check" key is enough to make the string read fail.
		PlayerPrefs.SetString("Name_check", "0000");
		Assert.False(Prefs.GetString("Name", out s));
		float f;
		Prefs.SetFloat("Speed", 1.5f);
		Assert.True(Prefs.GetFloat("Speed", out f));
		Assert.Equal(1.5f, f);
		// An int written under a key that Prefs stored as a float also reads as false.
		PlayerPrefs.SetInt("Speed", 2);
		Assert.False(Prefs.GetFloat("Speed", out f));
	}

	[Fact]
	public void Missions_SetsCycleAndPastSet30AllAreComplete()
	{
		Game game = Game.Start();
		// With a multiplier of 6, the shown next reward is 7x, one above the stored value.
		Game.SetPref("CurrentScoreMultiplier", 6);
		Game.Start(game.Folder);
		Assert.Equal("Collect 2 Magnets.", Game.Text("Mission_1_Text"));
		Assert.Equal("7x Score", Game.Text("Mission_NextReward_Text"));
		// A value of 31 is past the last set, so every mission counts as complete and no single
		// mission's done marks stay on.
		Game.SetPref("CurrentScoreMultiplier", 31);
		Game.Start(game.Folder);
		Assert.Equal("<color=green>all Missions \n Complited!</color>", Game.Text("Mission_NextReward_Text"));
		Assert.True(Game.Find("AllMissionsCompleted").activeSelf);
		for (int i = 1; i <= 3; i++)
		{
			Assert.False(Game.Find("Mission_" + i + "_Done").activeSelf);
			Assert.False(Game.Find("Mission_" + i + "_P_Done").activeSelf);
		}
	}

	[Fact]
	public void Crash_OnlyKillsAfterTheFirst2s()
	{
		Game game = Game.Start();
		game.StartRun();
		int first = game.Scene.MapGenerator.myCurrentMapListNumbers[0];
		GameObject obstacle = game.Scene.Segments[first].transform.Cast<Transform>().First(t => t.name == "Obstacle").gameObject;
		// The obstacle is moved 0.6 units along z from the player, so contact comes right away.
		obstacle.transform.position = game.PlayerPosition - new Vector3(0, 0, 0.6f);
		// At 1.5 s into the run the crash must not kill yet; the next assert allows up to one more
		// second for the death.
		game.Wait(1.5f);
		Assert.False(PlayerMove_V_2.isDead);
		Assert.True(game.WaitUntil(() => PlayerMove_V_2.isDead, 1));
	}

	[Fact]
	public void Leaderboard_ASubmissionWhileSignedOutFailsWithoutSigningIn()
	{
		Game game = Game.Start();
		// No sign-in was done beforehand, so the submission at game over must fail without
		// starting one, shown by the absence of both log lines.
		game.RunIntoObstacle();
		Assert.False(GLeaderboard.fProcessSuccess);
		Assert.False(GLeaderboard.fProcessing);
		Assert.Equal(0, Game.Logged("signed in"));
		Assert.Equal(0, Game.Logged("submitted"));
	}

	[Fact]
	public void SpecialSets_TheKeyRaisesBonusAndDistanceUpToTheirLimitsAndSet5WrapsTo1()
	{
		Game game = Game.Start();
		Game.SetPref("BonusCoinBunch", 1480);
		Game.SetPref("DistanceFector", 2900);
		// Set 5 is the last, so one key collection wraps it to 1.
		SpecialObjectManager.SelectedListNumber = 5;
		game.Scene.SpecialObjects.KeyObjectCollected();
		Assert.Equal(1, SpecialObjectManager.SelectedListNumber);
		// The bonus paid is the value before the raise: 1480, then BonusCoinBunch rises by 50 and
		// DistanceFector by 200.
		Assert.Equal(1480, SpecialObjectManager.BonusCoinsAfterObjecCollection);
		Assert.Equal(1530, Game.Pref("BonusCoinBunch"));
		Assert.Equal(3100, Game.Pref("DistanceFector"));
		// A second collection changes neither value, so 1530 and 3100 are their limits.
		game.Scene.SpecialObjects.KeyObjectCollected();
		Assert.Equal(1530, Game.Pref("BonusCoinBunch"));
		Assert.Equal(3100, Game.Pref("DistanceFector"));

		// Leaving through the exit popup and starting again shows the raised values were saved.
		game.Key("escape");
		game.Wait(0.5f);
		game.Tap("YesToExitPopUp");
		Game.Start(game.Folder);
		Assert.Equal(1530, Game.Pref("BonusCoinBunch"));
		Assert.Equal(3100, Game.Pref("DistanceFector"));
	}

	[Fact]
	public void Pickups_TheCopiesSwitchTheSamePowersOn()
	{
		Game game = Game.Start();
		game.StartRun();
		game.Swipe("left");
		PowerManagerScript p = game.Scene.Powers;
		// Originals go first, then the copies, placed at 2, 3.5 and 5 units ahead in the left
		// lane.
		game.PlaceAhead(p.SurfObject, 2);
		game.PlaceAhead(p.ScoreMultiplierObject, 3.5f);
		game.Wait(2);
		game.PlaceAhead(p.MegnetPowerCopyObject, 2);
		game.PlaceAhead(p.SurfBoardPowerCopyObject, 3.5f);
		game.PlaceAhead(p.D2XPowerCopyObject, 5);
		game.Wait(1.5f);
		Assert.True(PlayerMove_V_2.isMegnetPowerOn);
		Assert.True(p.MegnetPowerIndicatorObjs.activeSelf);
		Assert.True(PlayerMove_V_2.isSurfPowerOn);
		Assert.Equal(6f, PlayerMove_V_2.speed, 3);
		Assert.Equal(2, PlayerMove_V_2.ScoreMultiplierVariable2x);
		Assert.Equal("2x", Game.Text("ScoreMultiplierText"));
		// The D2X copy is hidden once it has been picked up.
		Assert.False(p.D2XPowerCopyObject.activeSelf);
		game.Wait(20);
		Assert.False(PlayerMove_V_2.isSurfPowerOn);
		Assert.Equal(1, PlayerMove_V_2.ScoreMultiplierVariable2x);
	}

	[Fact]
	public void Pickups_PowersLast20sMore_ForEachUpgrade_BoughtNowOrSaved()
	{
		Game game = Game.Start();
		Game.SetPref("TotalCoins", 2500);
		game = Game.Start(game.Folder);
		game.Tap("ShopButton");
		game.Tap("Buy_MAGNET");
		Assert.Equal(1, Game.Pref("UpgradeCounterMagnet"));
		game.Tap("GoHomeButton");
		game.Wait(1);
		// Pass 1 uses the upgrade bought in this session; pass 2 restarts and relies on the saved
		// counter.
		for (int start = 1; start <= 2; start++)
		{
			if (start == 2) game = Game.Start(game.Folder);
			game.StartRun();
			game.Swipe("left");
			game.PlaceAhead(game.Scene.Powers.MegnetObject, 2);
			Assert.True(game.WaitUntil(() => PlayerMove_V_2.isMegnetPowerOn, 1));
			// The magnet must still be on after 39 s and off by 40.5 s.
			game.Wait(39);
			Assert.True(PlayerMove_V_2.isMegnetPowerOn);
			game.Wait(1.5f);
			Assert.False(PlayerMove_V_2.isMegnetPowerOn);
		}
	}

	[Fact]
	public void BackKey_DoesEachScreensBackActionAndNoClosesThePopup()
	{
		Game game = Game.Start();
		foreach (string button in new[] { "MeButton", "ShopButton", "MissionButton" })
		{
			game.Tap(button);
			game.Key("escape");
			Assert.Equal(0, Game.Screen);
		}
		game.Tap("SettingButton");
		game.Tap("Help_Buttion");
		game.Key("escape");
		// Back from help returns to screen 3, not to the home screen.
		Assert.Equal(3, Game.Screen);

		game.Key("escape");
		game.Key("escape");
		game.Wait(0.5f);
		game.Tap("NoToExitPopUp");
		game.Wait(0.2f);
		Assert.False(Game.Find("ExitPopUp").activeSelf);
		Assert.False(EngineHost.QuitRequested);

		game.StartRun();
		game.Tap("PauseButton");
		Assert.Equal(2, Game.Screen);
		game.Key("escape");
		Assert.Equal(1, Game.Screen);
		Assert.True(Game.Find("SecondsText").activeSelf);
		// After the 4.5 s wait, back at this point quits the app.
		game.Wait(4.5f);
		game.Key("escape");
		Assert.True(EngineHost.QuitRequested);
		Assert.Equal("Application.Quit", EngineHost.LogLines.Last());
	}

	[Fact]
	public void GameOver_WithoutANewHighScorePaysCoinsAndBagsAndCountsAtOnce()
	{
		Game game = Game.Start();
		Game.SetPref("Run_highScore", 100000);
		game = Game.Start(game.Folder);
		game.StartRun();
		game.PlaceAhead(game.Scene.Powers.CoinBagObject, 2);
		game.RunIntoObstacle();
		Assert.False(game.Scene.HighScoreScene.activeSelf);
		Assert.True(game.Scene.GameOverPlayer.activeSelf);
		Assert.Equal("X 1", Game.Text("BagScoreText"));
		// Coins are added at game over with no delay; the 5 matches the CoinScoreText shown after
		// 0.5 s.
		Assert.Equal(1000 + 5 + 100, Game.Pref("TotalCoins"));
		Assert.Equal(100000, Game.Pref("Run_highScore"));
		game.Wait(0.5f);
		Assert.Equal("5", Game.Text("CoinScoreText"));
	}
}
