using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does (its scenes, the boot scene, frames, commands) on a fresh
/// PlayerPrefs file, with every static of the game put back as a new process has it.
/// </summary>
public static class GameRun {

	static Dictionary<FieldInfo, object> initial;
	static StringWriter output;
	public static string prefs;

	/// <summary>A new process: statics as at start, output captured, a PlayerPrefs file (fresh unless given).</summary>
	public static void fresh(string keepPrefs = null) {
		resetStatics();
		prefs = keepPrefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
		output = new StringWriter();
		Console.SetOut(output);
		UnityEngine.Random.InitState(7);
	}

	/// <summary>Starts the game and runs until home shows; pass the prefs of an earlier run to relaunch.</summary>
	public static void boot(string keepPrefs = null, string scene = "boot") {
		fresh(keepPrefs);
		GameScenes.register();
		Host.Boot(scene);
		Host.Run(4);
	}

	public static void run(params string[] commands) {
		foreach(string command in commands) GameCommands.run(command);
	}

	/// <summary>A normal round from home, past its start freeze, the snake heading up from the middle.</summary>
	public static void tap() {
		run("press home/canvas_home/tap", "wait 1.1");
		find<SnakeHead>().rotateStick(Vector2.up);
	}

	/// <summary>Plays the challenge stored as selected, as the popup's Play does, past its start freeze.</summary>
	public static void challenge(int index) {
		PlayerPrefs.SetInt("challenges_selection", index);
		ChallengeManager.get().call();
		run("wait 1.1");
		quiet();
	}

	/// <summary>Clears the arena and stops its spawn timers, so only what a test places is there.</summary>
	public static void quiet() {
		ArenaSnakeManager arena = ArenaSnakeManager.getInstance();
		arena.food_timer.stop();
		arena.block_timer.stop();
		arena.money_timer.stop();
		arena.cleanArenaObjects();
	}

	public static string log() {
		return output.ToString();
	}

	public static string screen() {
		return string.Join("\n", ScreenReport.lines());
	}

	public static string text(string path) {
		return GameObject.Find(path).GetComponent<Text>().text;
	}

	public static bool shown(string path) {
		GameObject go = GameObject.Find(path);
		return go != null && ScreenReport.isShown(go.transform);
	}

	public static int coins() {
		return int.Parse(text("label_money"));
	}

	public static float count(string counterName) {
		return GameObject.Find(counterName).GetComponent<ModuleLabelCounter>().getCount();
	}

	public static T find<T>() where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	public static Snake snake() {
		return find<Snake>();
	}

	public static ModuleLabelCounter label(ArenaObject obj) {
		return (ModuleLabelCounter)field(obj, "_modLabelCounter");
	}

	/// <summary>Spawns obj done with its spawn animation, distance ahead of the head, showing value.</summary>
	public static T ahead<T>(T obj, float distance, int value = -1) where T : SnakeSpawnObject {
		SnakeHead head = find<SnakeHead>();
		obj.spawn((Vector2)head.transform.position + (Vector2)field(head, "direction") * distance);
		set(obj, "spawningTimer", 0.001f);
		if(value >= 0) label(obj).setCount(value);
		return obj;
	}

	/// <summary>Ends the round: a block the snake can't eat, on its head.</summary>
	public static void die() {
		ahead(ArenaBlock.get(), 0, 50);
		run("wait 4");
	}

	/// <summary>Holds the stick from the screen's centre toward direction for a tenth of a second.</summary>
	public static void steer(Vector2 direction) {
		run("touch 0 540 960", "touch 0 " + (540 + direction.x * 200) + " " + (960 + direction.y * 200), "wait 0.1");
	}

	public static object field(object target, string name) {
		return member(target.GetType(), name).GetValue(target);
	}

	public static void set(object target, string name, object value) {
		member(target.GetType(), name).SetValue(target, value);
	}

	static FieldInfo member(Type type, string name) {
		for(Type t = type; t != null; t = t.BaseType) {
			FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if(f != null) return f;
		}
		throw new MissingFieldException(type.Name, name);
	}

	static void resetStatics() {
		bool first = initial == null;
		if(first) initial = new Dictionary<FieldInfo, object>();
		foreach(Type type in typeof(Host).Assembly.GetTypes()) {
			if(type.ContainsGenericParameters) continue;
			foreach(FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if(f.IsLiteral) continue;
				if(first) initial[f] = f.GetValue(null);
				object value = initial[f];
				if(value is ICollection && value.GetType().Namespace == "System.Collections.Generic") value.GetType().GetMethod("Clear").Invoke(value, null);
				if(!f.IsInitOnly) f.SetValue(null, value);
			}
		}
	}
}
