// Starts the game: loads the scene, then runs it from typed commands, one a line, writing the log.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Commands commands = new Commands(Scene.Build(null, 1));
		commands.Wait(1);
		Console.WriteLine("ready: tap NAME, swipe left|right|up|down, key escape|space, wait SECONDS, show, quit");
		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
			if (!commands.Execute(line)) break;
		EngineHost.Quit();
	}
}
