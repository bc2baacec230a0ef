/*
 * Builds every balance, skin and challenge asset at construction, as ScriptableObject instances
 * made in memory. The order in the constructor matters. common comes first because item() copies
 * its lock sprite and colour into each grid item, and movement precedes every balance() call
 * because each balance points head_params at it. balance() gives one base tuning that normal and
 * the three challenge balances then change field by field, while spawnParam and timer are small
 * builders for a spawn rule and a DataTimer.
 */
using UnityEngine;

/// <summary>
/// The game's data assets in their plainest working form: the common atlas, the normal balance,
/// three challenges with their own balances, and three skins (the first free) each with its colour
/// atlas. Art is named blank placeholders.
/// </summary>
public class GameData {

	public DataAtlasCommon common;
	public SOSnakeHeadMovement movement;
	public DataSnakeGameBalance normal;
	public SOUiGrid skins;
	public SOUiGrid challenges;

	public GameData() {
		common = ScriptableObject.CreateInstance<DataAtlasCommon>();
		common.money_color = SceneKit.rgb(0xffd700);
		common.mute_on = SceneKit.sprite("icon_mute_on");
		common.mute_off = SceneKit.sprite("icon_mute_off");
		common.grid_icon_lock = SceneKit.sprite("icon_lock");
		common.grid_icon_lock_color = SceneKit.rgb(0x808080);
		common.challenge_icon_done = SceneKit.sprite("icon_challenge_done");
		common.cameraBackgroundColorMenu = SceneKit.rgb(0x202040);

		movement = ScriptableObject.CreateInstance<SOSnakeHeadMovement>();

		// normal is the base tuning with only block-collision loss switched off.
		normal = balance("normal");
		normal.lose_collision_bloc = false;

		skins = ScriptableObject.CreateInstance<SOUiGrid>();
		skins.name = "skins";
		skins.firstIsUnlocked = true;
		skins.thumb_done = SceneKit.sprite("thumb_done");
		// These names and prices are also what UiScene.buildGrid prints on each cell, for example
		// skin_lava (10).
		skins.items = new SOUiGridItem[] {
			skin("skin_classic", 0, 0x40c040, 0x102010),
			skin("skin_lava", 10, 0xff6020, 0x301008),
			skin("skin_ocean", 50, 0x2080ff, 0x081830)
		};

		// survive is the only balance that leaves lose_collision_bloc at its default, and it
		// replaces the base block spawn timer of 2 with a looping 0.8.
		DataSnakeGameBalance survive = balance("survive");
		survive.round_timer = timer(20, false);
		survive.bloc.timer_spawn = timer(0.8f, true);

		DataSnakeGameBalance length = balance("length");
		length.lose_collision_bloc = false;
		length.round_timer = timer(30, false);
		// length and combo set lose_timer_timeout and survive does not; all three round timers are
		// one-shot, at 20, 30 and 45 for survive, length and combo.
		length.lose_timer_timeout = true;
		length.win_snake_length = 12;

		DataSnakeGameBalance combo = balance("combo");
		combo.lose_collision_bloc = false;
		combo.round_timer = timer(45, false);
		combo.lose_timer_timeout = true;
		combo.win_mul_qty = 3;

		challenges = ScriptableObject.CreateInstance<SOUiGrid>();
		challenges.name = "challenges";
		challenges.thumb_done = SceneKit.sprite("thumb_challenge_done");
		challenges.items = new SOUiGridItem[] {
			challenge("challenge_survive", 5, survive, "Survive", "Blocks kill: stay alive until the clock runs out."),
			challenge("challenge_length", 10, length, "Grow", "Reach a length of 12 before the clock runs out."),
			challenge("challenge_combo", 20, combo, "Combo", "Chain 3 blocks in one combo before the clock runs out.")
		};
	}

	protected DataSnakeGameBalance balance(string name) {
		DataSnakeGameBalance b = ScriptableObject.CreateInstance<DataSnakeGameBalance>();
		b.name = "balance_" + name;
		b.head_params = movement;
		// Every balance gets this one-shot multiplier timer of 1.5 unless a caller replaces it.
		b.mul_scoring_timer = timer(1.5f, false);
		b.snake_start_body_count = 4;
		b.snake_max_body_part = 60;
		// Blocks get value range 1 to 9, a spawn timer looping at 2, a value timer looping at 3
		// and at most 6. Food gets 1 to 5, 1.5, 4 and 4. Money always has value 1 and no value
		// timer (null).
		b.bloc = spawnParam(1, 9, timer(2, true), timer(3, true), 6);
		b.food = spawnParam(1, 5, timer(1.5f, true), timer(4, true), 4);
		b.money = spawnParam(1, 1, timer(6, true), null, 2);
		return b;
	}

	protected SOArenaSpawnParam spawnParam(float min, float max, DataTimer spawn, DataTimer value, int countMax) {
		SOArenaSpawnParam p = ScriptableObject.CreateInstance<SOArenaSpawnParam>();
		p.value_range = new DataRange();
		// The range is kept as a Vector2 with x the minimum and y the maximum, e.g. (1, 9) for
		// blocks.
		p.value_range.value = new Vector2(min, max);
		p.timer_spawn = spawn;
		p.timer_value = value;
		p.count_max = countMax;
		return p;
	}

	/// <summary>
	/// Each call returns a new DataTimer, so no two fields built here share one timer object.
	/// </summary>
	protected DataTimer timer(float time, bool loop) {
		DataTimer t = new DataTimer();
		t.time = time;
		t.loop = loop;
		return t;
	}

	/// <summary>
	/// The one tint colours the snake, its particles, the food and the combo bar. Sprites are
	/// looked up by suffix, so skin_lava asks for skin_lava_head and skin_lava_body, and item()
	/// adds skin_lava_thumb.
	/// </summary>
	protected SOUiSkin skin(string name, int price, int tint, int background) {
		SOUiSkin s = ScriptableObject.CreateInstance<SOUiSkin>();
		item(s, name, price);
		s.head = SceneKit.sprite(name + "_head");
		s.bodyPart = SceneKit.sprite(name + "_body");
		s.tint_snake = SceneKit.rgb(tint);
		s.tint_particles = SceneKit.rgb(tint);
		s.loseTint = Color.red;

		s.logicsAtlas = ScriptableObject.CreateInstance<DataSnakeLogicsAtlas>();
		s.logicsAtlas.name = name + "_atlas";
		s.logicsAtlas.food = SceneKit.rgb(tint);
		s.logicsAtlas.block_eatable = SceneKit.rgb(0xf0f0f0);
		s.logicsAtlas.block_danger = SceneKit.rgb(0xe02020);
		s.logicsAtlas.arena_background_color = SceneKit.rgb(background);
		s.logicsAtlas.combo_progress_bar_color = SceneKit.rgb(tint);
		return s;
	}

	/// <summary>
	/// The balance is stored by reference, so the grid item plays from the same asset the
	/// constructor tuned.
	/// </summary>
	protected SOChallenge challenge(string name, int price, DataSnakeGameBalance balancing, string displayName, string description) {
		SOChallenge c = ScriptableObject.CreateInstance<SOChallenge>();
		item(c, name, price);
		c.balancing = balancing;
		c.challengeDisplayName = displayName;
		c.challengeDescription = description;
		return c;
	}

	/// <summary>
	/// Reads the lock sprite and colour from common, so common must be set first; background,
	/// outline and selection sprites are the same for every item.
	/// </summary>
	protected void item(SOUiGridItem i, string name, int price) {
		i.name = name;
		i.price = price;
		i.spr_background = SceneKit.sprite("item_background");
		i.spr_thumb = SceneKit.sprite(name + "_thumb");
		i.spr_lock = common.grid_icon_lock;
		i.tint_lock = common.grid_icon_lock_color;
		i.spr_outline = SceneKit.sprite("item_outline");
		i.spr_selection = SceneKit.sprite("item_selection");
	}
}
