// The host's part: the typed commands that play the game, shared by the example and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Commands
{
	public readonly Scene Scene;
	public Commands(Scene scene) { Scene = scene; }

	/// <summary>Runs one command line; false for quit.</summary>
	public bool Execute(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap": Tap(arg); break;
			case "swipe": Swipe(arg); break;
			case "key": Key(arg); break;
			case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "show": Console.Write(Show()); break;
			case "quit": return false;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
		return !EngineHost.QuitRequested;
	}

	/// <summary>Press and release on the active object of that name that the GUI camera shows.</summary>
	public bool Tap(string name)
	{
		foreach (Transform t in (Transform[])UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
		{
			if (t.name != name) continue;
			Vector3 p = Scene.GuiCamera.WorldToScreenPoint(t.position);
			if (p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) continue;
			EngineHost.MouseMove(p);
			EngineHost.MouseDown();
			Frame();
			EngineHost.MouseUp();
			Frame();
			return true;
		}
		Console.WriteLine("nothing named " + name + " on the screen");
		return false;
	}

	/// <summary>A gesture from the middle of the screen, 150 pixels long.</summary>
	public void Swipe(string direction)
	{
		Vector3 center = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Vector3 delta = direction == "left" ? new Vector3(-150, 0, 0) : direction == "right" ? new Vector3(150, 0, 0)
			: direction == "up" ? new Vector3(0, 150, 0) : new Vector3(0, -150, 0);
		EngineHost.MouseMove(center);
		EngineHost.MouseDown();
		EngineHost.Frame();
		EngineHost.MouseMove(center + delta);
		EngineHost.Run(0.15f);
		EngineHost.MouseUp();
		EngineHost.Frame();
	}

	public void Key(string key)
	{
		KeyCode code = key == "escape" ? KeyCode.Escape : KeyCode.Space;
		EngineHost.KeyDown(code);
		Frame();
		EngineHost.KeyUp(code);
		Frame();
	}

	/// <summary>One frame, unless the game has quit.</summary>
	static void Frame() { if (!EngineHost.QuitRequested) EngineHost.Frame(); }

	public void Wait(float seconds) { EngineHost.Run(seconds); }

	/// <summary>The screen number, every active text, the player's position, model and clip, and the
	/// power-up bars on screen with how full they are.</summary>
	public string Show()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("screen: " + PauseTime_GUI.CurrentScreenNumber);
		foreach (TextMesh t in (TextMesh[])UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)))
			sb.AppendLine(t.name + ": " + t.text);
		Transform model = Model();
		sb.AppendLine("player: " + Scene.Player.transform.position + " model: " + (model == null ? "none" : model.name) + " clip: " + Clip());
		sb.Append("bars:");
		for (int i = 0; i < Scene.PowerBars.Length; i++)
		{
			GameObject bar = Scene.PowerBars[i];
			Vector3 full = (Vector3)typeof(PowerManagerScript).GetField(BarFullScales[i], BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Scene.Powers);
			if (bar.activeInHierarchy) sb.Append(" " + bar.name + " " + Mathf.RoundToInt(bar.transform.GetChild(0).localScale.x / full.x * 100) + "%");
		}
		sb.AppendLine();
		return sb.ToString();
	}

	/// <summary>PowerManagerScript's full length of each bar, in the order of Scene.PowerBars.</summary>
	static readonly string[] BarFullScales = { "StartMegnetScale", "StartShoseScale", "StartSurfScale", "StartCapScale", "StartD2xScale" };

	public string Clip()
	{
		Transform model = Model();
		if (model != null && model.GetComponent<Animation>().CurrentClip != null) return model.GetComponent<Animation>().CurrentClip;
		return Scene.Player.GetComponent<Animation>().CurrentClip;
	}

	/// <summary>The character model that is active on the player.</summary>
	Transform Model()
	{
		foreach (Transform t in Scene.Player.transform)
			if (t.gameObject.activeSelf && t.name.StartsWith("Player")) return t;
		return null;
	}
}
