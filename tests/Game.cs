// Test helper: starts the game from the example's scene in a prefs folder of its own, and reads it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Game : Commands
{
	public readonly string Folder;

	Game(Scene scene, string folder) : base(scene) { Folder = folder; }

	/// <summary>A start of the app: a new folder gives a first start, the same folder a later one.</summary>
	public static Game Start(string folder = null)
	{
		folder = folder ?? Path.Combine(Path.GetTempPath(), "runner-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		EngineHost.LogWriter = null;
		Game game = new Game(Scene.Build(folder, 1), folder);
		root = game.Scene.Player.transform.parent;
		game.Wait(1);
		return game;
	}

	public static int Screen { get { return PauseTime_GUI.CurrentScreenNumber; } }

	static Transform root;

	/// <summary>The object of that name in the scene, active or not.</summary>
	public static GameObject Find(string name) { return Find(root, name); }

	static GameObject Find(Transform parent, string name)
	{
		foreach (Transform child in parent)
		{
			if (child.name == name) return child.gameObject;
			GameObject found = Find(child, name);
			if (found != null) return found;
		}
		return null;
	}

	public static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

	public static int Pref(string key)
	{
		int value;
		Xunit.Assert.True(Prefs.GetInt(key, out value), key);
		return value;
	}

	public static void SetPref(string key, int value)
	{
		Prefs.SetInt(key, value);
		Prefs.Save();
	}

	public static int Logged(string text) { return EngineHost.LogLines.Count(l => l.Contains(text)); }

	public Vector3 PlayerPosition { get { return Scene.Player.transform.position; } }

	/// <summary>Runs frames until the condition holds, at most for the given seconds.</summary>
	public bool WaitUntil(Func<bool> condition, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !condition(); i++) EngineHost.Frame();
		return condition();
	}

	/// <summary>Puts an object in the player's lane, the given distance ahead of the player.</summary>
	public void PlaceAhead(GameObject item, float distance)
	{
		Vector3 p = PlayerPosition;
		item.transform.position = new Vector3(p.x, 0.3f, p.z - distance);
	}

	public void StartRun()
	{
		Tap("TapToStartText");
		Xunit.Assert.Equal(1, Screen);
	}

	/// <summary>A run, started unless it already runs, that ends at the first obstacle.</summary>
	public void RunIntoObstacle()
	{
		if (Screen == 0) StartRun();
		Xunit.Assert.True(WaitUntil(() => Screen == 7, 20));
		Wait(0.5f);
	}
}
