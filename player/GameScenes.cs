using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Registers the game's scenes and prefabs with the engine, as the built player holds them.
/// </summary>
public static class GameScenes {

	public static void register() {
		GameData data = new GameData();
		AudioMixerGroup master = new AudioMixerGroup("Master", new AudioMixer("mixer", "volume"));

		Host.RegisterScene("boot", BootScene.build);
		Host.RegisterScene("ui", () => UiScene.build(data, master));
		Host.RegisterScene("arena", () => ArenaScene.build(data, master));
		Host.RegisterScene("demo", DemoScene.build);

		GamePrefabs.register();
	}
}
