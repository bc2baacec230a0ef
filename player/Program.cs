using System;
using UnityEngine;

/// <summary>
/// The start: registers the game's scenes and prefabs, loads the boot scene (or, with "demo", the ad
/// test screen), then runs the commands read from standard input until it ends or the game quits.
/// </summary>
public static class Program {

	public static void Main(string[] args) {
		GameScenes.register();
		Host.Boot(args.Length > 0 && args[0] == "demo" ? "demo" : "boot");

		string line;
		while(!Host.quitRequested && (line = Console.ReadLine()) != null) GameCommands.run(line);

		PlayerPrefs.Save();
	}
}
