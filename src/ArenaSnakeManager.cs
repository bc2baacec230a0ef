using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Runs the snake rounds: spawn timers, free grid cells, round end, and the count of rounds between
/// interstitial ads.
/// </summary>
public class ArenaSnakeManager : ArenaManager {

	[Header("grid space params")] public Vector2 cellsCount;
	public Vector2 border = Vector2.zero;

	[Header("refs")] public Timer food_timer;
	public Timer block_timer;
	public Timer money_timer;
	private Chrono chrono;
	private GameSpace gspace;
	private TouchController input;
	public ArenaScoring scoring;
	private ChallengeManager challengeManager;
	private ScreenIngame s_ingame;
	private Snake snake;
	private int ad_round_count = 0;
	private Rect gridSpace;
	private string lose_type = string.Empty;
	private List<Vector2> freePositions = new List<Vector2>();

	private int ad_round_count_max = 3;
	protected float continue_freeze_time = 1.5f;

	protected override void fetchData() {
		base.fetchData();

		//timer
		chrono = EngineTools.getComponentInScene<Chrono>("ingame_chrono");
		//grid
		gspace = FindObjectOfType<GameSpace>();
		//input
		input = FindObjectOfType<TouchController>();
		//snake
		snake = FindObjectOfType<Snake>();
		challengeManager = ChallengeManager.get();

		//timers
		food_timer.timeout += spawnFood;
		block_timer.timeout += spawnBlock;
		money_timer.timeout += spawnMoney;
		//chrono
		if(chrono != null) chrono.timeout += chronoTimeout;

		//inputs
		if(input != null) input.onFingerRelease += touch;

		//s_ingame
		if(s_ingame == null) s_ingame = FindObjectOfType<ScreenIngame>();
	}

	protected override void build() {
		base.build();
	}

	protected override void fetchPauseCanvasScreen () {
		if(s_ingame == null) s_ingame = FindObjectOfType<ScreenIngame>();

		pauseCanvas = s_ingame.getCanvas("pause");
	}

	public override void restart_normal() {
		base.restart_normal();

		//object clean
		cleanArenaObjects();
		//to reset scoring' childs pooling update
		ScreensManager.get().call("ingame");
		setupArenaParams();
		scoring.restart();
		food_timer.setupForTimeout();
		block_timer.setupForTimeout();

		snake.spawnSnake();

		// Freezes the live arena for a second after respawn before play starts.
		liveFreezeTimer = 1f;
		event_next_round();
	}

	public void restart_menu() {
		//this should only be called when starting the game through "choice" menu screen
		restart_setup();

		time = 0;

		//object clean
		cleanArenaObjects();
		snake.spawnSnake();
		snake.setupRandomDirection();

		_state = ArenaState.MENU;
	}

	public void restart_continue() {
		//this should only be used when player used a rwd to replay
		restart_setup();
		//to reset scoring' childs pooling update
		ScreensManager.get().call("ingame");
		setupArenaParams();
		snake.respawn_continue();

		event_next_round();

		FindObjectOfType<UiAnimComboFeedback>().clean();

		// A continue gets a longer freeze than a normal restart so the player can get their
		// bearings.
		liveFreezeTimer = continue_freeze_time;

		Debug.Log("((ads)) force interstitial on new death after rwdVideo");
		// Pushing the count past ad_round_count_max makes the next round end show an interstitial.
		ad_round_count = 10;
	}

	public override void restart_setup () {
		base.restart_setup();
		
		lose_type = string.Empty;

	}

	protected void event_next_round() {
		//count for ads
		if(!IapBridge.no_ads) {
			// Counts only without bought-off ads, so no_ads players never reach the interstitial
			// threshold.
			ad_round_count ++;
			Debug.Log("((ADS))[[AD_ROUND_COUNT]] " + ad_round_count);
		}
	}

	protected void setupArenaParams() {
		DataSnakeGameBalance b = ChallengeManager.get().current;

		if(b && b.money != null) money_timer.setupAndStart(b.money.timer_spawn);

		//for money
		MoneyManager.get().resetRoundMoney();

		if(b && b.food != null) food_timer.setupAndStart(b.food.timer_spawn);
		else food_timer.kill();
		if(b && b.bloc != null) {
			block_timer.setupAndStart(b.bloc.timer_spawn);
			}
		//time
		chrono.kill();
		if(b && b.use_display_timer) {
			if(b.round_timer != null) chrono.setupAndStart(b.round_timer);
			else chrono.setupAndStart(null);
		}
	}

	void Update() {
		//spawnBloc debug (P key)
		if(Input.GetKeyUp(KeyCode.P)) for(int i = 0; i < 10; i++) spawnBlock();
	}

	protected void chronoTimeout() {
		DataSnakeGameBalance balancing = ChallengeManager.get().current;

		// The balance decides whether running out of time is a loss or a normal end of round.
		if(balancing.lose_timer_timeout) lose_event("timeout");
		else event_end();
	}

	protected void event_double_tap(){
		Debug.LogWarning("DEBUG PAUSE");
		setFreeze(!isFreezed());
	}

	protected void event_triple_tap() {

	}

	public void lose_event(string type) {
		SoundManager.call("GAMEOVER", 0, true);

		// A non-empty lose_type is what marks the round as lost when the end screen is solved.
		lose_type = type;
		event_end();
	}

	public void cleanArenaObjects() {
		// The static lists are copied before kill runs, since killing an object can change the
		// list being iterated.
		List<ArenaObject> gobjs = new List<ArenaObject>();
		gobjs.AddRange(ArenaBlock.sList.ToArray());
		gobjs.AddRange(ArenaFood.sList.ToArray());
		gobjs.AddRange(ArenaMoney.sList.ToArray());
		for(int i = 0; i < gobjs.Count; i++) gobjs[i].kill();

		setupFreePositions();
	}

	//this is called only when end of game is coroutinized
	protected override IEnumerator processEnd () {
		Debug.Log("<b>END OF ROUND</b> processEnd start");

		//on arena' round end, we always spawn end_screen (either normal or challenge updated)//so all our end_round stats should be updated here, in this particual order
		//any roundStart variation on stats have been updated on menu' call, which is before restart (so that methods calls would have data if setup has to be processed)
		StatsManager.roundEnd_addTime(getElapsedTime());

		money_timer.stop();
		food_timer.stop();
		block_timer.stop();

		DataSnakeGameBalance balancing = ChallengeManager.get().current;

		//end round and x2
		if(balancing.use_scoring_mul) {
			scoring.callForMulTimerTimeout();
			while(scoring.isBusy()) yield return null;
		}

		//reset to death point
		bool hasWon = (lose_type.Length > 0) ? false : true;
		if(!hasWon) {
			//body all along
			if(snake.countParts() > 0) snake.killParts();
			// One frame is given so killParts has started before isBusyKilling is polled.
			yield return null;
			while(snake.isBusyKilling()) yield return null;
			snake.head.removeBody(.5f);
			yield return new WaitForSeconds(1);
		}

		// Cleared before the ad wait so the end is no longer tracked as running.
		coProcessEnd = null;

		if(!IapBridge.no_ads) {
			Debug.Log("((ads)) round count ? " + ad_round_count + " / " + ad_round_count_max);
			// Once the count reaches 3 rounds an interstitial is shown; interstitial_call resets
			// the count to 0.
			if(ad_round_count >= ad_round_count_max) {
				interstitial_call();

				Debug.Log("((ads)) WAITING for a few seconds to show end screen");
				//count for interstitial
				yield return new WaitForSeconds(1f);
			}
		}

		solveEndScreen();
	}

	public bool justHadInterstitial = false;
	protected void solveEndScreen() {
		Debug.Log("end screen open");
		//even when there's ads to show, it shouldn't be a prerequesite to start the end_screen process
		bool hasWon = (lose_type.Length > 0) ? false : true;
		if(ChallengeManager.isCurrentBalancingChallenge()) {
			s_ingame.show_challenge(hasWon);

			//do what need t ob done in case of success/fail of challenge
			ChallengeManager.get().event_challengeEnd(hasWon);
		}
		else {
			DataTrackingBridge.log_roundEnd(scoring.getScore(), (int)getElapsedTime(), snake.stats_parts_count_max, scoring.stats_max_mul, MoneyManager.get().getCountCurrentRound());

			scoring.solveEndScreen();
		}

		justHadInterstitial = false;
	}

	protected void interstitial_call() {
		ad_round_count = 0;//redundant just in case we eventually bypass this func when no interstitial left/ready
		justHadInterstitial = true;
		Debug.Log("((ads)) call <b>INTERSTITIAL</b>");

		if(IapBridge.no_ads) {
			Debug.LogWarning("no ads but calling interstitial ??");
			//since this should never happend we should  ditch the animation
			interstitial_end(true);
			return;
		}

		if(BravoTixBridgeInterstitial.interstitial_ready) BravoTixBridge.interstitial.show("endGame3rdRound", interstitial_end);
		else Debug.Log("((ads)) interstitial was not ready, continuing");		
	}

	protected void interstitial_end(bool complete) {
		Debug.Log("((ads)) end of interstitial recieved, solving end screen now");
	}

	protected override void update_round () {
		base.update_round();
	}

	//this will give away inputs from arena so that all players' classes can concentrate on their events alone

	protected void touch() {
		if(!isArenaStateLive()) return;
	}

	public virtual void event_score(int step) {
		//count how many mul block collected so that a certain amount triggers the endround
		if(challengeManager.current.use_scoring_mul) scoring.blockCollected(step);

		int win_mul_qty = challengeManager.current.win_mul_qty;

		// A win_mul_qty of -1 disables ending the round on a multiplier count.
		if(win_mul_qty > -1 && scoring.getMulCount() >= win_mul_qty) event_end();
	}

	//space selection required to avoid spawning over a body part ? //tool enum return who's had colliding on it's spawns ?

	protected void setupFreePositions() {
		// The list is rebuilt from scratch each clean, so every cell is free again after
		// cleanArenaObjects kills all objects.
		freePositions.Clear();

		gridSpace = gspace.offsetSpace;

		gridSpace.xMin += border.x;
		gridSpace.xMax -= border.x;
		gridSpace.yMin += border.y;
		gridSpace.yMax -= border.y;

		// Cells sit on the edges too, so N cells span N-1 gaps; with a width of 400 and 5 columns
		// the step is 100. A count of 1 divides by zero.
		Vector2 inter = new Vector2(gridSpace.width/(cellsCount.x - 1), gridSpace.height/(cellsCount.y - 1));

		Vector2 v = Vector2.zero;
		for(int row = 0; row < cellsCount.y; row ++) {
			for(int col = 0; col < cellsCount.x; col ++) {
				v.x = gridSpace.x + (col * inter.x);
				v.y = gridSpace.y + (row * inter.y);

				freePositions.Add(v);
			}
		}
	}

	/// <summary>
	/// Picks a random free cell not covered by the snake, trying at most 30 times; returns null
	/// when the list is empty or every try hit the snake.
	/// </summary>
	protected Vector2? getFreeSpace () {
		if(freePositions.Count == 0) return null;
		int index = -1;
		Vector2 pos;
		bool free = false;
		int safe = 30;

		do {
			index = UnityEngine.Random.Range(0, freePositions.Count);
			pos = freePositions[index];
			free = !snake.isPositionOnSnake(pos);

			safe --;
		}while(!free && safe > 0);

		if(!free) {
			Debug.LogWarning("safing ?");
			return null;
		}

		// The chosen cell leaves the list until giveBackSpace returns it, so two objects can't
		// share a cell.
		freePositions.RemoveAt(index);

		return pos;
	}

	public void giveBackSpace(ArenaObject obj, Vector2 pos) {
		// A position already in the list means it was given back twice; it is still added, leaving
		// a duplicate.
		if(freePositions.IndexOf(pos) > -1) Debug.LogError("wat ? " + obj.name +  " | " + pos, gameObject);

		freePositions.Add(pos);
	}

	public void spawnMoney() {
		// Skips when the money count on the field is already at the balance maximum.
		if(challengeManager != null && challengeManager.current.money != null && ArenaMoney.countActive() >= challengeManager.current.money.count_max) {
			return;
		}

		Vector2? v = getFreeSpace();
		ArenaMoney.get().spawn(v);

	}

	public void spawnFood() {
		if(challengeManager != null && challengeManager.current.food != null && ArenaFood.countActive() >= challengeManager.current.food.count_max) {
			return;
		}

		Vector2? v = getFreeSpace();
		ArenaFood.get().spawn(v);
	}

	public void spawnBlock() {
		if(challengeManager != null && challengeManager.current.bloc != null && ArenaBlock.countActive() >= challengeManager.current.bloc.count_max) {
			return;
		}

		Vector2? v = getFreeSpace();
		ArenaBlock.get().spawn(v);
	}

	//------------------------------------------------------------------------------------------
	//DEFAULT OVERRIDE
	//------------------------------------------------------------------------------------------

	public override string toString () {
		string s = base.toString();

		//uppend here
		s += "\nround time : " + getElapsedTime();

		return s;
	}

	protected static ArenaSnakeManager manager;
	public static ArenaSnakeManager getInstance() {
		// Cached after the first scene search.
		if(manager == null) manager = FindObjectOfType<ArenaSnakeManager>();
		return manager;
	}
}
