using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's commands, one a line ('#' starts a comment): wait SECONDS, press NAME, key KEY,
/// touch ID X Y, release ID, pause, resume, offline, online, screen. Each input runs one frame.
/// </summary>
public static class GameCommands {

	public static void run(string line) {
		int hash = line.IndexOf('#');
		if(hash >= 0) line = line.Substring(0, hash);
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0) return;

		Console.Out.WriteLine("> " + string.Join(" ", words));
		try {
			apply(words);
		}
		catch(Exception e) when(e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Console.Out.WriteLine("bad command: " + e.Message);
		}
	}

	static void apply(string[] words) {
		switch(words[0]) {
			case "wait": Host.Run(number(words[1])); return;
			case "press": press(words[1]); break;
			case "key": Host.KeyUp((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); break;
			case "touch": Host.Touch(int.Parse(words[1]), new Vector2(number(words[2]), number(words[3]))); break;
			case "release": Host.Release(int.Parse(words[1])); break;
			case "pause": Host.Pause(true); return;
			case "resume": Host.Pause(false); break;
			case "offline": Host.SetOnline(false); return;
			case "online": Host.SetOnline(true); return;
			case "screen": ScreenReport.print(); return;
			default: Console.Out.WriteLine("unknown command: " + words[0]); return;
		}
		Host.Frame();
	}

	/// <summary>
	/// Clicks the button on the object at that path, when the screen shows it and it is not locked.
	/// </summary>
	static void press(string path) {
		GameObject go = GameObject.Find(path);
		Button button = go != null ? go.GetComponent<Button>() : null;
		if(button == null) {
			Console.Out.WriteLine("no button at " + path);
		}
		else if(!ScreenReport.isShown(go.transform) || !button.interactable) {
			Console.Out.WriteLine("button " + path + " is not shown or locked");
		}
		else {
			button.onClick.Invoke();
		}
	}

	static float number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
