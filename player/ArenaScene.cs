/*
 * Assembles the arena scene in code from one GameData. It creates a camera given the common atlas,
 * the play space, touch input with two joystick sprites, the challenge, money, game and sound
 * managers and three bridge objects. It then builds the arena with its three spawn timers and
 * scoring object, and last the snake and its head. Challenges, skins and balances all come from
 * the same GameData instance, so the items the UI grids list are the ones this scene plays with.
 */
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// The arena scene: camera and play space, touch input, the game's managers and ad and store
/// bridges, the arena with its spawn timers and scoring, and the snake.
/// </summary>
public static class ArenaScene {

	public static void build(GameData data, AudioMixerGroup master) {
		Camera cam = SceneKit.add<Camera>("Main Camera", null);
		cam.gameObject.AddComponent<ArenaCamera>().atlas = data.common;
		SceneKit.add<GameSpace>("GameSpace", null);

		SceneKit.add<InputTouchBridge>("InputTouchBridge", null);
		TouchController touch = SceneKit.add<TouchController>("TouchController", null);
		// joystickPart uses one string as both object name and sprite name, so joy_base gets the
		// sprite joy_base.
		touch.joyBase = joystickPart("joy_base", touch.transform);
		touch.joyFinger = joystickPart("joy_finger", touch.transform);

		ChallengeManager challenges = SceneKit.add<ChallengeManager>("ChallengeManager", null);
		challenges.challenges_params = data.challenges;
		challenges.default_snake_balance = data.movement;
		challenges.normal = data.normal;

		MoneyManager money = SceneKit.add<MoneyManager>("MoneyManager", null);
		// MoneyManager is pointed at an object named label_money, which exists only as the money
		// text UiScene builds on canvas_global.
		money.txt = new ObjectFetch();
		money.txt.objectName = "label_money";

		SceneKit.add<SnakeGameManager>("SnakeGameManager", null).atlasCommon = data.common;
		SceneKit.add<BravoTixBridge>("BravoTixBridge", null);
		SceneKit.add<IapBridge>("IapBridge", null);
		SceneKit.add<SdkBoxBridge>("SdkBoxBridge", null);

		// The object must keep the name SoundManager because SoundManager.call looks the manager
		// up by that name. Its AudioSource, routed here to the master group, is the one every clip
		// plays through.
		GameObject sound = SceneKit.node("SoundManager", null, typeof(AudioSource), typeof(SoundManager));
		sound.GetComponent<AudioSource>().outputAudioMixerGroup = master;
		// SoundManager.play matches these names exactly, so they are the only ids that play; any
		// other id logs a warning.
		string[] clips = { "BUTTON", "FOOD", "BLOCK", "COIN", "GAMEOVER", "COMBO_resolution_A", "SCORE_final" };
		sound.GetComponent<SoundManager>().clips = System.Array.ConvertAll(clips, clip => new AudioClip(clip));

		ArenaSnakeManager arena = SceneKit.add<ArenaSnakeManager>("arena", null);
		arena.cellsCount = new Vector2(7, 14);
		arena.border = new Vector2(1, 1);
		arena.food_timer = SceneKit.add<Timer>("food_timer", arena.transform);
		arena.block_timer = SceneKit.add<Timer>("block_timer", arena.transform);
		arena.money_timer = SceneKit.add<Timer>("money_timer", arena.transform);
		arena.scoring = SceneKit.node("scoring", arena.transform, typeof(Timer), typeof(ArenaScoring)).GetComponent<ArenaScoring>();

		Snake snake = SceneKit.add<Snake>("snake", null);
		snake.skins_param = data.skins;
		GameObject head = SceneKit.node("head", snake.transform, typeof(SnakeHead));
		SceneKit.visual(head, null, true);
		// Both Find calls rely on SceneKit.visual having given the head children named symbol and
		// label; Find returns null otherwise and the next call throws.
		head.transform.Find("symbol").gameObject.AddComponent<RotationAlwaysStraight>();
		snake.bodies_count_label = head.transform.Find("label").GetComponent<TextMesh>();
	}

	static SpriteRenderer joystickPart(string name, Transform parent) {
		SpriteRenderer part = SceneKit.add<SpriteRenderer>(name, parent);
		part.sprite = SceneKit.sprite(name);
		return part;
	}
}
