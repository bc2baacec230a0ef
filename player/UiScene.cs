/*
 * Builds every menu and HUD screen in code. Each screen is one root object carrying its screen
 * component with canvases beneath it, and buttons are wired straight to that component's methods
 * while its fields are filled from GameData. Other code relies on the names given here: ArenaScene
 * points MoneyManager at label_money, which exists only as the text in buildGlobal. The skins and
 * challenges screens share buildGrid, whose cells are sized and labelled from the same SOUiGrid
 * assets those screens receive as selector.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The UI scene: the loading, global, home, skins, challenges, ingame and debug screens with the
/// canvases, labels and buttons the game looks up, and the banner border canvas.
/// </summary>
public static class UiScene {

	public static void build(GameData data, AudioMixerGroup master) {
		ScreenObject loading = SceneKit.add<ScreenObject>("loading", null);
		// The loading screen is built first, with one fixed label.
		SceneKit.text("label", SceneKit.canvas("canvas_loading", loading.transform, true).transform, "Loading ...");

		buildGlobal();
		buildHome(data, master);
		buildSkins(data);
		buildChallenges(data);
		buildIngame();
		buildDebug();

		// The border canvas is added last with no parent, holding only the banner_border image.
		Canvas border = SceneKit.canvas("canvas_border", null);
		SceneKit.image("border", border.transform, SceneKit.sprite("banner_border"));
	}

	static void buildGlobal() {
		ScreenSnake global = SceneKit.add<ScreenSnake>("global", null);
		Transform c = SceneKit.canvas("canvas_global", global.transform, true).transform;
		SceneKit.text("label_money", c, "0");

		Button gift = SceneKit.button("label_gift", c, global.act_global_gift);
		SceneKit.image("icon", gift.transform, SceneKit.sprite("icon_gift"));
		// Disables the Images on the gift button and its children, including the icon just added.
		// ScreenReport.isShown then rejects the button, so it stays out of the screen dump until
		// those Images are enabled again.
		foreach(Image image in gift.GetComponentsInChildren<Image>()) image.enabled = false;
	}

	static void buildHome(GameData data, AudioMixerGroup master) {
		ScreenHome home = SceneKit.add<ScreenHome>("home", null);
		home.atlas = data.common;
		home.mixer = master;

		Transform c = SceneKit.canvas("canvas_home", home.transform).transform;
		home.label_score = SceneKit.text("label_score", c);
		SceneKit.button("tap", c, home.act_home_tap, "Tap to play");
		SceneKit.button("skins", c, home.act_home_skins, "Skins");
		SceneKit.button("challenges", c, home.act_home_challenges, "Challenges");
		// The mute button starts with the mute_off sprite from the same common atlas ScreenHome
		// receives.
		SceneKit.image("icon", SceneKit.button("act_sound", c, home.act_mute).transform, data.common.mute_off);

		// The button is made with no callback, and its listener is then attached to an
		// IapHomeBridge added to the button's own object. Its iap canvas sits inside canvas_home,
		// so ScreenReport lists it as a separate canvas.
		Button buy = SceneKit.button("buy", SceneKit.canvas("iap", c).transform, null, "Remove ads");
		buy.onClick.AddListener(buy.gameObject.AddComponent<IapHomeBridge>().act_buy_remove_ads);
	}

	static void buildSkins(GameData data) {
		ScreenSkins skins = SceneKit.add<ScreenSkins>("skins", null);
		skins.selector = data.skins;
		skins.atlasCommon = data.common;

		Transform c = SceneKit.canvas("canvas_skins", skins.transform).transform;
		SceneKit.button("back", c, skins.act_call_home, "Back");
		// The grid is built from the same SOUiGrid the screen holds as selector, so its cells
		// match the item list.
		skins.grid = buildGrid(c, data.skins);
	}

	static void buildChallenges(GameData data) {
		ScreenChallenges challenges = SceneKit.add<ScreenChallenges>("challenges", null);
		challenges.selector = data.challenges;
		challenges.atlasCommon = data.common;

		Transform c = SceneKit.canvas("canvas_challenges", challenges.transform).transform;
		SceneKit.button("back", c, challenges.act_call_home, "Back");
		challenges.grid = buildGrid(c, data.challenges);

		challenges.pop = SceneKit.canvas("pop", c);
		Transform popin = SceneKit.node("popin", challenges.pop.transform).transform;
		SceneKit.text("label_name", popin);
		SceneKit.text("label_description", popin);
		SceneKit.button("play", popin, challenges.act_pop_play, "Play");
		SceneKit.button("back", popin, challenges.act_pop_back, "Back");
	}

	/// <summary>
	/// Rows of three items; each item is labelled with its name and price, as the menu art shows them.
	/// </summary>
	static UiGrid buildGrid(Transform parent, SOUiGrid data) {
		UiGrid grid = SceneKit.add<UiGrid>("grid", parent);

		// Rows are added while row*3 is below the item count, giving ceil(count/3) rows: 3 items
		// give one row, 4 give two.
		for(int row = 0; row * 3 < data.items.Length; row++) {
			Transform trRow = SceneKit.node("row_" + row, grid.transform).transform;
			// Every row gets three cells even when fewer items remain, so 4 items leave two
			// unlabelled cells in the second row.
			for(int col = 0; col < 3; col++) {
				Transform item = SceneKit.button("item_" + col, trRow, null).transform;
				SceneKit.image("background", item);
				SceneKit.image("thumb", item);
				SceneKit.image("overlay", item);

				Transform pivot = SceneKit.node("pivot", item).transform;
				// Outline and selection start hidden.
				SceneKit.image("outline", pivot).enabled = false;
				SceneKit.image("selection", pivot).enabled = false;
				Transform anim = SceneKit.node("anim", pivot, typeof(Animator)).transform;
				SceneKit.image("head", anim);
				SceneKit.image("part-1", anim);
				SceneKit.image("part-2", anim);

				// Index into data.items: row 1, col 2 gives 5.
				int absIdx = row * 3 + col;
				// Only cells backed by an item get a label, e.g. skin_lava (10).
				if(absIdx < data.items.Length) SceneKit.text("label", item, data.items[absIdx].name + " (" + data.items[absIdx].price + ")");
			}
		}
		return grid;
	}

	static void buildIngame() {
		// ScreenIngame and its Animator share one object, so GetComponent on the screen finds the
		// animator.
		ScreenIngame ingame = SceneKit.node("ingame", null, typeof(ScreenIngame), typeof(Animator)).GetComponent<ScreenIngame>();
		Animator animator = ingame.GetComponent<Animator>();
		animator.AddState("solved", 0.5f, "anim_on_score_bump");
		Transform t = SceneKit.canvas("canvas_ingame", ingame.transform).transform;

		SceneKit.counter("s_score", SceneKit.canvas("canvas_score", t, true).transform);
		SceneKit.counter("s_add_score", SceneKit.canvas("canvas_buffer", t).transform);
		SceneKit.image("bar", SceneKit.canvas("canvas_combo_bar", t).transform, SceneKit.sprite("combo_bar"));
		SceneKit.node("ingame_chrono", SceneKit.canvas("canvas_chrono", t, true).transform, typeof(Text), typeof(Chrono));
		SceneKit.node("label_combo", SceneKit.canvas("canvas_combo_feedback", t).transform, typeof(Text), typeof(UiAnimComboFeedback));

		// There are two end panels. normalGame_end holds the end score, best and new-best label;
		// challenge_end holds a state label and a Challenges button. Both Home buttons call
		// act_ingame_home.
		ingame.normalGame_end = SceneKit.canvas("c_ingame_end", t);
		Transform background = SceneKit.node("background", ingame.normalGame_end.transform).transform;
		SceneKit.counter("s_end_score", background);
		SceneKit.counter("s_end_best", background);
		SceneKit.text("label_newbest", background, "New best !");
		// Retry is the only button here whose caption is a separate text child named text, built
		// under label_retry.
		SceneKit.text("text", SceneKit.button("label_retry", background, ingame.act_ingame_continue).transform, "Retry");
		SceneKit.button("home", background, ingame.act_ingame_home, "Home");

		ingame.challenge_end = SceneKit.canvas("c_challenge_end", t);
		Transform challengeEnd = ingame.challenge_end.transform;
		SceneKit.text("label_state", challengeEnd);
		// The challenge panel's Retry calls act_ingame_retry_challenge, not act_ingame_continue.
		SceneKit.button("retry", challengeEnd, ingame.act_ingame_retry_challenge, "Retry");
		SceneKit.button("home", challengeEnd, ingame.act_ingame_home, "Home");
		SceneKit.button("challenges", challengeEnd, ingame.act_call_challenge, "Challenges");

		Transform pause = SceneKit.canvas("pause", t).transform;
		SceneKit.text("label", pause, "Paused");
		// Resume calls hide_pause directly.
		SceneKit.button("resume", pause, ingame.hide_pause, "Resume");
	}

	static void buildDebug() {
		ScreenDebug debug = SceneKit.add<ScreenDebug>("debug", null);

		Transform c = SceneKit.canvas("canvas_debug", debug.transform).transform;
		Transform ads = SceneKit.canvas("debug_ads", c).transform;
		// There is one panel per ad kind, all inside the debug_ads canvas.
		adsInfo("debug_banner", ads, "banner");
		adsInfo("debug_interstitial", ads, "interstitial");
		adsInfo("debug_rwdVideo", ads, "rewarded video");

		SceneKit.text("label", SceneKit.canvas("debug_info", c).transform, "debug");
	}

	/// <summary>
	/// An ad unit's debug panel: its title label, holding the event text and the progress bar.
	/// </summary>
	static void adsInfo(string name, Transform parent, string title) {
		// Passing RectTransform makes the GameObject constructor give the panel a RectTransform in
		// place of a plain Transform.
		GameObject panel = SceneKit.node(name, parent, typeof(RectTransform), typeof(UiAdsDebugInfo));
		Transform label = SceneKit.text("label", panel.transform, title).transform;
		// The info text and the progress bar are children of the title label, not of the panel.
		SceneKit.text("info", label);
		SceneKit.image("bar", label, SceneKit.sprite("debug_bar"));
	}
}
