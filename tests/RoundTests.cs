/*
 * Plays rounds through GameRun: tap starts one, ahead places a pickup at a distance from the head
 * with the value given as its third argument, and die ends the round. The tests then compare
 * lengths, coins and scores with sums worked from the values placed. A round starts at length 4
 * with 15 coins, and private fields are read or set by reflection through field and set.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// A round: the snake, what it eats, the combo, spawning, the end screen and its ads, and pause.
/// </summary>
public class RoundTests {

	/// <summary>
	/// Looked up at each call, so it follows the head of whichever round is current.
	/// </summary>
	static SnakeHead head() {
		return GameRun.find<SnakeHead>();
	}

	[Fact]
	public void normalRoundPlaysFromHomeToItsEndScreen() {
		GameRun.boot();
		GameRun.tap();
		Snake snake = GameRun.snake();
		Assert.Equal(4, snake.countUiLength());
		Assert.Equal("4", snake.bodies_count_label.text);

		Assert.Contains(ArenaFood.sList, f => f.isActive());
		Assert.Contains(ArenaBlock.sList, b => b.isActive());
		GameRun.quiet();
		GameRun.steer(new Vector2(1, 0));
		GameRun.run("wait 0.3");
		// After 0.3 seconds of steering right, the head's direction has turned almost fully to +x.
		Assert.True(((Vector2)GameRun.field(head(), "direction")).x > 0.9f);
		GameRun.run("release 0");
		head().rotateStick(Vector2.up);

		// Food worth 3 takes the length from 4 to 7, then a block of 2 takes it back to 5.
		GameRun.ahead(ArenaFood.get(), 1.2f, 3);
		GameRun.run("wait 0.5");
		Assert.Equal(7, snake.countUiLength());

		GameRun.ahead(ArenaBlock.get(), 1.2f, 2);
		GameRun.run("wait 0.5");
		Assert.Equal(5, snake.countUiLength());

		// A coin adds one to the 15 coins, giving 16.
		GameRun.ahead(ArenaMoney.get(), 1.2f);
		GameRun.run("wait 0.5");
		Assert.Equal(16, GameRun.coins());

		// The block of 2 is the only score, so the end screen shows 2 as a new best, and that best
		// survives a reboot with the saved prefs.
		GameRun.run("wait 2");
		GameRun.die();
		Assert.Equal("2", GameRun.text("ingame/canvas_ingame/c_ingame_end/background/s_end_score"));
		Assert.True(GameRun.shown("ingame/canvas_ingame/c_ingame_end/background/label_newbest"));
		Assert.Equal(2, StatsManager.bestScore.get());

		GameRun.boot(GameRun.prefs);
		Assert.Contains("Best score 2", GameRun.screen());
	}

	[Fact]
	public void blocksGainAndFoodLosesOneATick() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		// At negative distances the head never reaches the block or the food, so only their timers
		// change them.
		ArenaBlock block = GameRun.ahead(ArenaBlock.get(), -6);
		ArenaFood food = GameRun.ahead(ArenaFood.get(), -6.5f, 2);
		GameRun.run("wait 0.1");
		int blockValue = GameRun.label(block).getIntCount();

		GameRun.run("wait 3");
		// Within 3 seconds the block has gained one; a second later the food of 2 is down to 1,
		// and 4 seconds on it has run out and gone.
		Assert.Equal(blockValue + 1, GameRun.label(block).getIntCount());
		GameRun.run("wait 1");
		Assert.Equal(1, GameRun.label(food).getIntCount());

		GameRun.run("wait 4");
		Assert.False(food.isActive());

		// A forced tick leaves a block already at 9 at 9.
		GameRun.label(block).setCount(9);
		block.GetComponent<Timer>().setupForTimeout();
		GameRun.run("wait 0.1");
		Assert.Equal(9, GameRun.label(block).getIntCount());
	}

	[Fact]
	public void aBlockHitJustAfterItsTickScoresOneLess() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		// Ten more parts give a length of 14, so blocks of 2 can be eaten.
		GameRun.snake().addBodyParts(10, false, false);
		ArenaBlock block = GameRun.ahead(ArenaBlock.get(), -5, 2);
		// Hit 0.05 seconds after a forced tick, the block of 2 still counts only 2, and the length
		// goes from 14 to 12.
		block.GetComponent<Timer>().setupForTimeout();
		GameRun.run("wait 0.05");
		block.transform.position = head().transform.position;
		GameRun.run("wait 0.02");

		Assert.Equal(2, GameRun.count("s_add_score"));
		Assert.Equal(12, GameRun.snake().countUiLength());

		// A block of 1 hit 0.2 seconds after its tick counts its new value of 2, so the pile grows
		// from 2 to 4.
		ArenaBlock later = GameRun.ahead(ArenaBlock.get(), -5, 1);
		later.GetComponent<Timer>().setupForTimeout();
		GameRun.run("wait 0.2");
		later.transform.position = head().transform.position;
		GameRun.run("wait 0.02");
		Assert.Equal(4, GameRun.count("s_add_score"));
	}

	[Fact]
	public void aBlockAsLongAsTheSnakeEmptiesItAndLosesTheRound() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		// A block of 4 against a length of 4 cannot be eaten; hitting it kills the snake with
		// nothing scored.
		ArenaBlock block = GameRun.ahead(ArenaBlock.get(), 1.2f, 4);
		Assert.False(block.isEatable());
		GameRun.run("wait 0.5");

		Assert.True(GameRun.snake().isDead());
		Assert.Equal(0f, GameRun.count("s_add_score"));
		Assert.False(ArenaManager.get().isArenaStateLive());
	}

	[Fact]
	public void foodFloorsItsValueAndACoinAddsOneWhateverItsLabel() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		ArenaFood food = GameRun.ahead(ArenaFood.get(), 1.2f);
		// A food value of 2.9 counts as 2, so the length goes from 4 to 6.
		GameRun.label(food).setCount(2.9f);
		GameRun.run("wait 0.4");
		Assert.Equal(6, GameRun.snake().countUiLength());

		// A coin labelled 7 still adds only one, taking the coins from 15 to 16 and the round's
		// count to 1.
		GameRun.ahead(ArenaMoney.get(), 1.2f, 7);
		GameRun.run("wait 0.4");
		Assert.Equal(16, GameRun.coins());
		Assert.Equal(1, MoneyManager.get().getCountCurrentRound());
	}

	[Fact]
	public void bodyPartsAreCappedUnlessForcedAndRemovedDownToDeath() {
		GameRun.boot();
		GameRun.tap();
		Snake snake = GameRun.snake();
		// The length shown counts the head with the parts: 4 at the start is 3 parts, adding 4
		// stops at the cap of 5, and 5 parts show as 6.
		GameRun.set(snake, "partsCountClampMax", 5);

		snake.addBodyParts(4, false, false);
		Assert.Equal(5, snake.countParts());
		snake.addBodyParts(1, false, false);
		Assert.Equal(5, snake.countParts());
		Assert.Equal(6, snake.countUiLength());

		// Removing all 5 parts leaves the head alive; one more removal kills the snake, and the
		// label reads 0.
		snake.removeBodyParts(5);
		Assert.Equal(0, snake.countParts());
		Assert.False(snake.isDead());
		snake.removeBodyParts(1);
		Assert.True(snake.isDead());
		Assert.Equal("0", snake.bodies_count_label.text);

		GameRun.boot();
		// The start length is taken from the normal balance when the round starts, so 15 shows as
		// 15.
		ChallengeManager.get().normal.snake_start_body_count = 15;
		GameRun.tap();
		Assert.Equal(15, GameRun.snake().countUiLength());
	}

	[Fact]
	public void comboPilesBlockValuesThenMultipliesThemByTheHitCount() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		GameRun.snake().addBodyParts(10, false, false);
		// At length 14, blocks of 3 and 4 pile to 7 with two hits. 1.2 seconds later the pile is
		// multiplied, 7 × 2 = 14, and half a second after that 14 is banked into the score and the
		// hit count resets.
		GameRun.ahead(ArenaBlock.get(), 1.2f, 3);
		GameRun.run("wait 0.5");
		GameRun.ahead(ArenaBlock.get(), 1.2f, 4);
		GameRun.run("wait 0.5");
		Assert.Equal(7f, GameRun.count("s_add_score"));
		Assert.Equal(2, GameRun.find<ArenaScoring>().getMulCount());

		GameRun.run("wait 1.2");
		Assert.Equal(14f, GameRun.count("s_add_score"));
		Assert.Equal(0, GameRun.find<ArenaScoring>().getScore());

		GameRun.run("wait 0.5");
		Assert.Equal(14, GameRun.find<ArenaScoring>().getScore());
		Assert.Equal(0, GameRun.find<ArenaScoring>().getMulCount());
	}

	[Fact]
	public void aResolvedComboIsBankedByTheNextBlock() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		GameRun.snake().addBodyParts(10, false, false);
		// The single-hit combo of 3 resolves during the 1.8 second wait, so the next block banks
		// its 3 into the score and starts a new pile of 2 with one hit.
		GameRun.ahead(ArenaBlock.get(), 1.2f, 3);
		GameRun.run("wait 1.8");
		GameRun.ahead(ArenaBlock.get(), 0.5f, 2);
		GameRun.run("wait 0.1");

		Assert.Equal(3, GameRun.find<ArenaScoring>().getScore());
		Assert.Equal(2f, GameRun.count("s_add_score"));
		Assert.Equal(1, GameRun.find<ArenaScoring>().getMulCount());
	}

	[Fact]
	public void theBestIsOnlyBeatenByAGreaterScore() {
		GameRun.boot();
		// A score of 3 only ties the stored best of 3, so no new best is shown.
		StatsManager.bestScore.set(3);
		GameRun.tap();
		GameRun.quiet();
		GameRun.ahead(ArenaBlock.get(), 1.2f, 3);
		GameRun.run("wait 2.5");
		GameRun.die();

		Assert.Equal("3", GameRun.text("ingame/canvas_ingame/c_ingame_end/background/s_end_score"));
		Assert.Equal("3", GameRun.text("ingame/canvas_ingame/c_ingame_end/background/s_end_best"));
		Assert.False(GameRun.shown("ingame/canvas_ingame/c_ingame_end/background/label_newbest"));
	}

	[Fact]
	public void bitingItsOwnBodyLosesTheRound() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		// Sixteen steers, each turned 0.8 radians past the last, bend the snake round into its own
		// body.
		for(int i = 0; i < 16; i++) GameRun.steer(new Vector2((float)System.Math.Cos(i * 0.8), (float)System.Math.Sin(i * 0.8)));

		Assert.False(ArenaManager.get().isArenaStateLive());
		Assert.Contains("[audio] GAMEOVER", GameRun.log());
	}

	[Fact]
	public void freeCellsAreGivenOutOnceAndGivenBackOnKill() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		ArenaSnakeManager arena = ArenaSnakeManager.getInstance();
		// A spawn takes one cell from this list and a kill gives it back; the second kill of the
		// same coin returns nothing more.
		List<Vector2> free = (List<Vector2>)GameRun.field(arena, "freePositions");
		int before = free.Count;

		arena.spawnMoney();
		ArenaMoney coin = ArenaMoney.sList.Find(m => m.isActive());
		Assert.Equal(before - 1, free.Count);
		Assert.DoesNotContain((Vector2)coin.transform.position, free);

		coin.kill();
		coin.kill();
		Assert.Equal(before, free.Count);
		Assert.Contains((Vector2)coin.transform.position, free);

		free.Clear();
		ArenaFood food = ArenaFood.get();
		// With no free cell left, spawnFood places nothing.
		arena.spawnFood();
		Assert.False(food.isActive());
	}

	[Fact]
	public void spawnsStopAtTheirOwnTypesCap() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		ArenaSnakeManager arena = ArenaSnakeManager.getInstance();
		DataSnakeGameBalance balance = ChallengeManager.get().current;
		// Each type's count stops at its own count_max, whatever the other types reach.
		for(int i = 0; i < 12; i++) {
			arena.spawnBlock();
			arena.spawnFood();
			arena.spawnMoney();
		}

		Assert.Equal(balance.bloc.count_max, ArenaBlock.countActive());
		Assert.Equal(balance.food.count_max, ArenaFood.countActive());
		Assert.Equal(balance.money.count_max, ArenaMoney.countActive());
	}

	[Fact]
	public void endScreenCountsDownAContinueThatResumesTheRoundOnce() {
		GameRun.boot();
		GameRun.tap();
		GameRun.quiet();
		GameRun.ahead(ArenaFood.get(), 1.2f, 3);
		GameRun.run("wait 0.5");
		GameRun.die();
		string retry = "ingame/canvas_ingame/c_ingame_end/background/label_retry";
		Assert.StartsWith("Continue (", GameRun.text(retry + "/text"));
		Assert.True(GameRun.shown("ingame/canvas_ingame/c_ingame_end/background/home"));

		// The first death offers a timed continue, which resumes the round at length 4 rather than
		// the 7 it died with, and is then offered no more.
		GameRun.run("press " + retry, "wait 0.2");
		Assert.True(ArenaManager.get().isArenaStateLive());
		Assert.Equal(4, GameRun.snake().countUiLength());
		Assert.False(GameRun.shown(retry));

		GameRun.run("wait 1.5");
		GameRun.die();
		// The second death offers only a retry and calls the interstitial.
		Assert.Equal("Retry", GameRun.text(retry + "/text"));
		Assert.Contains("call <b>INTERSTITIAL</b>", GameRun.log());
	}

	[Fact]
	public void theContinueCountdownRunsOutToRetry() {
		GameRun.boot();
		GameRun.tap();
		GameRun.die();
		// The continue countdown ends within 5 seconds and leaves Retry, which starts a new live
		// round.
		GameRun.run("wait 5");

		Assert.Equal("Retry", GameRun.text("ingame/canvas_ingame/c_ingame_end/background/label_retry/text"));
		GameRun.run("press ingame/canvas_ingame/c_ingame_end/background/label_retry", "wait 0.1");
		Assert.True(ArenaManager.get().isArenaStateLive());
	}

	[Fact]
	public void theThirdRoundEndShowsAnInterstitial() {
		GameRun.boot();
		GameRun.tap();
		GameRun.die();
		GameRun.run("wait 5", "press ingame/canvas_ingame/c_ingame_end/background/label_retry", "wait 1.1");
		// The second round end shows no interstitial; the third shows one, and the retry stays on
		// screen.
		GameRun.die();
		Assert.DoesNotContain("call <b>INTERSTITIAL</b>", GameRun.log());

		GameRun.run("wait 5", "press ingame/canvas_ingame/c_ingame_end/background/label_retry", "wait 1.1");
		GameRun.die();
		Assert.Contains("[dorvinor] OnInterstitialShown", GameRun.log());
		Assert.True(GameRun.shown("ingame/canvas_ingame/c_ingame_end/background/label_retry"));
	}

	[Fact]
	public void noAdsPlayersGetNeitherContinueNorInterstitial() {
		GameRun.boot();
		IapBridge.no_ads = true;
		for(int round = 0; round < 3; round++) {
			// With no_ads set, every end offers Retry at once. The first pass starts its round
			// with a tap from home; later passes start through retry and a 1.1 second lead-in.
			GameRun.run("press ingame/canvas_ingame/c_ingame_end/background/label_retry");
			if(round == 0) GameRun.tap();
			else GameRun.run("wait 1.1");
			GameRun.die();
			Assert.Equal("Retry", GameRun.text("ingame/canvas_ingame/c_ingame_end/background/label_retry/text"));
		}
		Assert.DoesNotContain("call <b>INTERSTITIAL</b>", GameRun.log());
	}

	[Fact]
	public void pauseShowsItsCanvasAndStopsTheArenaUntilResumed() {
		GameRun.boot();
		GameRun.tap();
		GameRun.run("pause", "wait 0.2", "resume", "wait 0.2");
		Assert.True(GameRun.shown("ingame/canvas_ingame/pause/resume"));

		// While paused, 3 seconds move neither the head nor the clock, and no settled block has a
		// value above 1.
		Vector3 position = head().transform.position;
		string clock = GameRun.text("ingame/canvas_ingame/canvas_chrono/ingame_chrono");
		GameRun.run("wait 3");
		Assert.Equal(position, head().transform.position);
		Assert.Equal(clock, GameRun.text("ingame/canvas_ingame/canvas_chrono/ingame_chrono"));
		Assert.DoesNotContain(ArenaBlock.sList, b => b.isActive() && b.isSpawning() == false && GameRun.label(b).getIntCount() > 1);

		// Pressing resume hides the pause canvas, and the head moves again.
		GameRun.run("press ingame/canvas_ingame/pause/resume", "wait 0.5");
		Assert.False(GameRun.shown("ingame/canvas_ingame/pause/resume"));
		Assert.NotEqual(position, head().transform.position);
	}
}
