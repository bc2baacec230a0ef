/*
 * Exercises the skins and challenges menus by pressing buttons by their hierarchy paths, then
 * reads back coins, the drawn screen, texts and stored stats. Coin figures rest on the 15 coins
 * found after booting, and a challenge is entered either from its grid or through
 * GameRun.challenge.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The skins and challenges grids, the challenges' balances, their ends and their stats.
/// </summary>
public class MenuTests {

	const string skinItem = "skins/canvas_skins/grid/row_0/item_";
	const string challengeItem = "challenges/canvas_challenges/grid/row_0/item_";

	[Fact]
	public void skinsAreBoughtWithEnoughCoinsThenSelectedAndDressTheSnake() {
		GameRun.boot();
		GameRun.run("press home/canvas_home/skins");
		string grid = GameRun.screen();
		Assert.DoesNotContain(skinItem + "0/overlay", grid);
		Assert.Contains(skinItem + "1/overlay icon_lock", grid);

		// Item 2 stays locked and the coins stay at 15, so its price is above that balance.
		GameRun.run("press " + skinItem + "2");
		Assert.Equal(15, GameRun.coins());
		Assert.Contains(skinItem + "2/overlay icon_lock", GameRun.screen());

		// Item 1 costs 10, since 15 minus 10 leaves 5; buying it unlocks it but does not select
		// it, so the index stays 0.
		GameRun.run("press " + skinItem + "1");
		Assert.Equal(5, GameRun.coins());
		Assert.DoesNotContain(skinItem + "1/overlay", GameRun.screen());
		Assert.Equal(0, ScreenSkins.getSkinIndex());

		// A second press on an owned skin selects it, and the outline marks it.
		GameRun.run("press " + skinItem + "1");
		Assert.Equal(1, ScreenSkins.getSkinIndex());
		Assert.Contains(skinItem + "1/pivot/outline item_outline", GameRun.screen());

		GameRun.run("press " + skinItem + "0");
		Assert.Equal(0, ScreenSkins.getSkinIndex());
		GameRun.run("press " + skinItem + "1");

		// The next round's arena then draws the chosen skin's head and body sprites and its
		// background colour.
		GameRun.run("press skins/canvas_skins/back", "press home/canvas_home/tap", "wait 1.5");
		string arena = GameRun.screen();
		Assert.Contains("sprite snake/head/symbol skin_lava_head", arena);
		Assert.Contains("skin_lava_body", arena);
		Assert.Contains("camera background #301008", arena);
	}

	[Fact]
	public void challengeIsUnlockedPlayedWithItsBalanceAndMarkedDoneOnSuccess() {
		GameRun.boot();
		// Unlocking challenge 1 takes 10 of the 15 coins, and this first press opens no popin.
		GameRun.run("press home/canvas_home/challenges", "press " + challengeItem + "1");
		Assert.Equal(5, GameRun.coins());
		Assert.False(GameRun.shown("challenges/canvas_challenges/pop/popin/play"));

		GameRun.run("press " + challengeItem + "1");
		Assert.Equal("Grow", GameRun.text("challenges/canvas_challenges/pop/popin/label_name"));
		Assert.Equal("Reach a length of 12 before the clock runs out.", GameRun.text("challenges/canvas_challenges/pop/popin/label_description"));

		// After the 1.1 second lead-in, the round runs on the challenge's own balance with a 30
		// second clock.
		GameRun.run("press challenges/canvas_challenges/pop/popin/play", "wait 1.1");
		SOChallenge grow = (SOChallenge)ChallengeManager.get().challenges_params.items[1];
		Assert.Same(grow.balancing, ChallengeManager.get().current);
		Assert.Equal("0:30", GameRun.text("ingame/canvas_ingame/canvas_chrono/ingame_chrono"));

		GameRun.quiet();
		// Food worth 8 is placed ahead of the snake, which the test expects to bring it to the
		// length of 12 that the description asks for.
		GameRun.ahead(ArenaFood.get(), 0, 8);
		GameRun.run("wait 2.5");
		Assert.Equal("Success !", GameRun.text("ingame/canvas_ingame/c_challenge_end/label_state"));
		Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("stats_challenge_success_count_challenge_length", 0));

		// Back in the grid, the won challenge shows its done icon instead of its thumbnail.
		GameRun.run("press ingame/canvas_ingame/c_challenge_end/challenges");
		Assert.Contains(challengeItem + "1/overlay icon_challenge_done", GameRun.screen());
		Assert.DoesNotContain(challengeItem + "1/thumb", GameRun.screen());
	}

	[Fact]
	public void blocksKillInTheSurvivalChallengeEvenAnEatableOne() {
		GameRun.boot();
		// In challenge 0, the survival one, even a block of 1 kills the snake, and nothing is
		// scored.
		GameRun.challenge(0);
		GameRun.ahead(ArenaBlock.get(), 0, 1);
		GameRun.run("wait 2");

		Assert.Equal("Failed !", GameRun.text("ingame/canvas_ingame/c_challenge_end/label_state"));
		Assert.Equal(1, PlayerPrefs.GetInt("stats_challenge_tries_count_last_successchallenge_survive", 0));
		Assert.Equal(0, GameRun.find<ArenaScoring>().getScore());
	}

	[Fact]
	public void theClockWinsASurvivalAndLosesARace() {
		GameRun.boot();
		GameRun.challenge(0);
		// 20 seconds of survival win challenge 0, while 33.5 seconds run past challenge 1's 30
		// second clock, so the race to length is lost.
		GameRun.run("wait 20");
		Assert.Equal("Success !", GameRun.text("ingame/canvas_ingame/c_challenge_end/label_state"));

		GameRun.challenge(1);
		GameRun.run("wait 33.5");
		Assert.Equal("Failed !", GameRun.text("ingame/canvas_ingame/c_challenge_end/label_state"));
	}

	[Fact]
	public void theComboChallengeIsWonByItsMultiplierCount() {
		GameRun.boot();
		GameRun.challenge(2);
		// Three blocks of 1, hit a tenth of a second apart, pile into one combo of three hits,
		// which the test expects to win.
		for(int i = 0; i < 3; i++) {
			GameRun.ahead(ArenaBlock.get(), 0, 1);
			GameRun.run("wait 0.1");
		}
		GameRun.run("wait 3");

		Assert.Equal("Success !", GameRun.text("ingame/canvas_ingame/c_challenge_end/label_state"));
	}

	[Fact]
	public void theStoredSelectionChoosesTheBalance() {
		GameRun.boot();
		PlayerPrefs.SetInt("challenges_selection", 2);
		// call reads the stored selection: index 2 picks that challenge's balance, and once the
		// selection is reset the normal balance is used again.
		ChallengeManager.get().call();
		Assert.Same(((SOChallenge)ChallengeManager.get().challenges_params.items[2]).balancing, ChallengeManager.get().current);
		Assert.True(ChallengeManager.isCurrentBalancingChallenge());

		ScreenChallenges.resetSelection();
		ChallengeManager.get().call();
		Assert.Same(ChallengeManager.get().normal, ChallengeManager.get().current);
		Assert.Equal(1, StatsManager.roundTotal.get());
	}

	[Fact]
	public void debugKeysSpawnBlocksInARoundAndResetTheOpenGrid() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		GameRun.run("key P");
		// Key P fills the arena with blocks up to the current balance's cap.
		Assert.Equal(ChallengeManager.get().current.bloc.count_max, ArenaBlock.countActive());

		GameRun.run("key Escape", "press home/canvas_home/skins", "press " + skinItem + "1", "press " + skinItem + "1");
		Assert.Equal(1, ScreenSkins.getSkinIndex());
		// Key Delete resets stored progress, so the selection returns to skin 0 and skin 1 is
		// locked again.
		GameRun.run("key Delete");
		Assert.Equal(0, ScreenSkins.getSkinIndex());
		Assert.Contains(skinItem + "1/overlay icon_lock", GameRun.screen());
	}
}
