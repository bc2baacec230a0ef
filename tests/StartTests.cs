/*
 * Drives the whole game from a cold start through the GameRun helpers and checks the home screen,
 * the ads, the remove-ads purchase, the debug and demo screens, the analytics log and what
 * persists across launches. Most tests call GameRun.boot for a fresh online start. A relaunch is
 * made by booting again with GameRun.prefs, so saved values survive while session state starts
 * over. Scripted input goes to GameRun.run as strings such as press, touch, release, key, wait and
 * offline. Results are read back from the screen dump, the log and the static bridge flags.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

/// <summary>
/// The start, home, the remove-ads purchase, debug, the ad test screen and analytics, as the start
/// runs them.
/// </summary>
public class StartTests {

	[Fact]
	public void firstLaunchLoadsThenHomeWithBannerAndBufferedAds() {
		// One boot must already have left the loading screen and reached home, with the banner
		// shown and the rewarded video and interstitial both reported ready.
		GameRun.boot();

		Assert.Contains("text home/canvas_home/label_score \"Best score 0\"", GameRun.screen());
		Assert.Equal(15, GameRun.coins());
		Assert.False(GameRun.shown("loading/canvas_loading/label"));
		Assert.True(BravoTixBridgeBanner.banner_visible);
		// With the banner visible the arena has 13 rows, one fewer than the 14 that the offline
		// start keeps when it has no banner.
		Assert.Equal(13, ArenaSnakeManager.getInstance().cellsCount.y);
		Assert.True(GameRun.shown("canvas_border/border"));
		Assert.True(BravoTixBridgeRwdVideo.rwdVideo_ready);
		Assert.True(BravoTixBridgeInterstitial.interstitial_ready);
		// The arena scene is loaded behind home, but the guides scene is not; the feeder test
		// checks this filtering directly.
		Assert.True(EngineLoader.isSceneOfName("arena"));
		Assert.False(EngineLoader.isSceneOfName("guides"));
	}

	[Fact]
	public void offlineStartKeepsTheFullArenaAndNoGift() {
		GameRun.fresh();
		// The host is set offline by hand before the scenes are registered and the boot scene
		// starts, so the start already sees no connection; GameRun.boot would not allow that
		// order.
		Host.SetOnline(false);
		GameScenes.register();
		Host.Boot("boot");
		Host.Run(4);

		Assert.False(BravoTixBridgeBanner.banner_visible);
		Assert.Equal(14, ArenaSnakeManager.getInstance().cellsCount.y);
		Assert.False(GameRun.shown("global/canvas_global/label_gift"));
	}

	[Fact]
	public void feederLeavesOutGuidesScenes() {
		GameRun.fresh();
		SnakeEngineLoaderFeeder feeder = SceneKit.add<SnakeEngineLoaderFeeder>("loader", null);
		// Only the guides_intro entry is dropped, and the rest keep their order: ui, guides_intro,
		// arena becomes ui, arena.
		feeder.scenes = new string[] { "ui", "guides_intro", "arena" };

		Assert.Equal(new string[] { "ui", "arena" }, feeder.feed());
	}

	[Fact]
	public void muteTogglesMixerAndIconAndIsRemembered() {
		GameRun.boot();
		// Muting sets the mixer's volume parameter to -100 and swaps the icon to mute on.
		GameRun.run("press home/canvas_home/act_sound");

		float volume;
		GameRun.find<ScreenHome>().mixer.audioMixer.GetFloat("volume", out volume);
		Assert.Equal(-100f, volume);
		Assert.Contains("act_sound/icon icon_mute_on", GameRun.screen());

		// Booting again from the saved prefs must come up still muted, and one more press unmutes.
		GameRun.boot(GameRun.prefs);
		GameRun.find<ScreenHome>().mixer.audioMixer.GetFloat("volume", out volume);
		Assert.Equal(-100f, volume);
		GameRun.run("press home/canvas_home/act_sound");
		Assert.Contains("act_sound/icon icon_mute_off", GameRun.screen());
	}

	[Fact]
	public void giftShowsAfterARoundAndItsVideoAddsFiveCoins() {
		GameRun.boot();
		Assert.False(GameRun.shown("global/canvas_global/label_gift"));
		// The gift appears only after a round has been played and the player has gone back home;
		// the half-second wait lets that return finish.
		GameRun.tap();
		GameRun.die();
		GameRun.run("press ingame/canvas_ingame/c_ingame_end/background/home", "wait 0.5");

		Assert.True(GameRun.shown("global/canvas_global/label_gift"));
		// Watching the gift video takes the coins from 15 to 20 and hides the gift again.
		GameRun.run("press global/canvas_global/label_gift", "wait 0.5");
		Assert.Equal(20, GameRun.coins());
		Assert.False(GameRun.shown("global/canvas_global/label_gift"));
	}

	[Fact]
	public void giftStaysHiddenOffline() {
		GameRun.boot();
		GameRun.tap();
		GameRun.die();
		// The offline command runs before the press on home, so the gift check on the return sees
		// no connection.
		GameRun.run("offline", "press ingame/canvas_ingame/c_ingame_end/background/home", "wait 0.5");

		Assert.False(GameRun.shown("global/canvas_global/label_gift"));
	}

	[Fact]
	public void removeAdsIsAnsweredUnpaidAndAdsStay() {
		GameRun.boot();
		// Unless answerPaid is set, the store declines the payment, so no_ads stays false, the buy
		// button stays and the failure reason is logged.
		GameRun.run("press home/canvas_home/iap/buy", "wait 0.2");

		Assert.False(IapBridge.no_ads);
		Assert.Contains("[firebase] event iapend purchaseSuccess=False failureReason=PaymentDeclined", GameRun.log());
		Assert.True(GameRun.shown("home/canvas_home/iap/buy"));
		Assert.True(BravoTixBridgeBanner.banner_visible);
	}

	[Fact]
	public void paidRemoveAdsDropsTheAdsAndIsRememberedAtNextLaunch() {
		GameRun.boot();
		// This is set before the press so that the store answers this purchase as paid.
		UnityEngine.Purchasing.StoreController.answerPaid = true;
		GameRun.run("press home/canvas_home/iap/buy", "wait 0.2");

		Assert.True(IapBridge.no_ads);
		Assert.False(GameRun.shown("home/canvas_home/iap/buy"));
		Assert.Contains("[kochava] event Purchase price=0.99 currency=USD", GameRun.log());

		// After the relaunch, no_ads comes back from prefs and no banner object exists at all, not
		// just a hidden one.
		GameRun.boot(GameRun.prefs);
		Assert.True(IapBridge.no_ads);
		Assert.Null(BravoTixBridge.banner);
		Assert.False(GameRun.shown("home/canvas_home/iap/buy"));
	}

	[Fact]
	public void iapRestoreIsNotSupportedOnAndroid() {
		GameRun.boot();
		// Restore only logs a failure, naming Android as the platform the host reports.
		GameRun.find<IapBridge>().RestorePurchases();

		Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", GameRun.log());
	}

	[Fact]
	public void debugKeysAndTwoFingerHoldShowAdStates() {
		GameRun.boot();
		// Key M and the two-finger hold add 30 and 20 to the starting 15 coins, 65 in all; after
		// the 1.2 second wait the ad debug panel shows, and releasing both fingers hides it.
		GameRun.run("key M", "touch 0 100 900", "touch 1 1000 900", "wait 1.2");

		Assert.Equal(15 + 30 + 20, GameRun.coins());
		Assert.Equal("event_loaded", GameRun.text("debug/canvas_debug/debug_ads/debug_rwdVideo/label/info"));
		Assert.True(GameRun.shown("debug/canvas_debug/debug_ads/debug_banner/label"));

		GameRun.run("release 0", "release 1", "wait 0.1");
		Assert.False(GameRun.shown("debug/canvas_debug/debug_ads/debug_banner/label"));

		// Escape only sets the host's quit request, which the test can then read.
		GameRun.run("key Escape");
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void demoButtonsDriveTheirAdsAndPrintEvents() {
		// The demo scene is booted instead of the game, and the touches press its buttons in turn
		// to load and then show a rewarded video.
		GameRun.boot(null, "demo");
		GameRun.run("touch 0 297 1680", "release 0", "touch 0 297 336", "release 0", "wait 0.1", "touch 0 783 336", "release 0", "wait 0.1");

		string log = GameRun.log();
		Assert.Contains("HandleRwdVideoLoaded event received", log);
		Assert.Contains("HandleRwdVideoComplete event received", log);
		Assert.Contains("gui label \"HandleRwdVideoLoaded\"", GameRun.screen());
	}

	[Fact]
	public void analyticsReachBothStandInsWithTheirParameters() {
		GameRun.boot();
		GameRun.run("press home/canvas_home/skins", "press skins/canvas_skins/grid/row_0/item_1", "press skins/canvas_skins/back");
		GameRun.tap();

		string log = GameRun.log();
		// Carriage returns are stripped so the check holds with either line ending, and the
		// trailing newline makes the match end right after currency=coin.
		Assert.Contains("[firebase] event skinunlocked item_name=skin_lava price=10 totalUnlockedSkins=1 currency=5 currency=coin\n", log.Replace("\r", ""));
		Assert.Contains("[kochava] initialise", log);
		Assert.Contains("[firebase] screen home (ScreenHome)", log);
		Assert.Contains("[firebase] event firstround", log);
		Assert.Contains("[kochava] event game starts", log);
		Assert.Contains("[firebase] event roundstart totalAttemptCount=1 totalCurrentAttemptCount=1", log);
		Assert.Contains("[firebase] event adrequest adType=banner adLocation=bottomBanner success=True", log);
	}

	[Fact]
	public void relaunchKeepsCoinsZeroesTheSessionCountAndKeepsTheTotal() {
		GameRun.boot();
		GameRun.tap();
		Assert.Equal(1, StatsManager.roundTotalCurrent.get());
		// Spending 4 of the 15 coins before the relaunch must leave 11 after it.
		MoneyManager.get().menuPriceSolving(4);

		GameRun.boot(GameRun.prefs);
		Assert.Equal(11, GameRun.coins());
		// The per-session round count restarts at 0. The total and the count since the last high
		// score keep the one round, and the first-launch flag is cleared.
		Assert.Equal(0, StatsManager.roundTotalCurrent.get());
		Assert.Equal(1, StatsManager.roundTotal.get());
		Assert.Equal(1, StatsManager.roundTotalSinceLastHighScore.get());
		Assert.False(StatsManager.stat_first_launch);
	}
}
