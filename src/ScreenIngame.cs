/*
 * In-game overlay with a pause canvas, a challenge result label and an end-of-round panel whose
 * button offers a rewarded-video continue for five seconds and otherwise a retry. openResultScreen
 * runs an internet check, and its callback may start the countdown and then shows the panel.
 * updateEngine ticks the countdown and updateLabel keeps the button text in step. A continue is
 * spent once the video returns and is cleared again by retry or back; back also sets the static
 * canGift that the home screen reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenIngame : ScreenSnake {
	/// <summary>
	/// Read by ScreenHome for gift visibility; action_back sets it true only when the run did not
	/// use a continue.
	/// </summary>
	public static bool canGift = false;

	#pragma warning disable 0649
	public Canvas normalGame_end;
	public Canvas challenge_end;
	#pragma warning restore

	/// <summary>
	/// Set once the continue video returns, completed or not, so the next result screen starts no
	/// countdown.
	/// </summary>
	protected bool ingame_used_continue;
	/// <summary>
	/// Seconds left to take the continue; above 0 the button reads Continue, otherwise Retry.
	/// </summary>
	protected float timer_continue;

	private Text labelState;
	private Text labelRetry;
	private Button retry;

	private ArenaScoring            _scoring;

	protected override void fetchData() {
		base.fetchData();

		_scoring = FindObjectOfType<ArenaScoring>();
	}

	public override void show() {
		base.show();
		FirebaseBridge.logScreen(this);

		normalGame_end.enabled = challenge_end.enabled = false;
		setCanvasVisibility("pause", false);

		gift_show(false);

		// These are looked up again on every show, so the label and retry paths must exist under
		// the two canvases; the retry Button is the parent of the retry text.
		labelState = EngineTools.getComponentInSceneByContext<Text>("label_state", challenge_end.transform);
		Transform trRetry = normalGame_end.transform.Find("background/label_retry/");
		labelRetry = trRetry.GetComponentInChildren<Text>();
		retry = labelRetry.transform.parent.GetComponent<Button>();

		if (labelRetry == null)
			Debug.LogError("no label retry ?");
	}

	public void show_pause() {
		setCanvasVisibility("pause", true);
	}

	public void hide_pause() {
		setCanvasVisibility("pause", false);
	}

	public void show_challenge(bool win) {
		if (win) {
			labelState.text = "Success !";
		} else {
			labelState.text = "Failed !";
		}

		challenge_end.enabled = true;
	}

	public void openResultScreen() {
		challenge_end.enabled = false;
		timer_continue = 0f;

		updateLabel();

		if (!IapBridge.no_ads) {
			CheckInternet.checkInternet(onResultScreenInternetCheck);
		} else {
			onResultScreenInternetCheck(false);
		}
	}

	protected void onResultScreenInternetCheck(bool state) {
		// The countdown starts only when online, with ads enabled, no continue used yet and a
		// rewarded video ready.
		if (state && !IapBridge.no_ads && !ingame_used_continue && BravoTixBridgeRwdVideo.rwdVideo_ready) {
			timer_continue = 5f;
		}

		bool hasJustHadInterstitial = false;
		ArenaSnakeManager snakeInstance = ArenaSnakeManager.getInstance();
		if (snakeInstance != null)
			hasJustHadInterstitial = snakeInstance.justHadInterstitial;
		
		if (ingame_used_continue && hasJustHadInterstitial) {
			Debug.Log("override continue timer on interstitial after continue");
			timer_continue = 0f;
		}

		updateLabel();

		normalGame_end.enabled = true;
	}

	public override void updateEngine() {
		base.updateEngine();
		
		// While an ad is about to spawn the countdown is frozen.
		if (BravoTixBridge.isWaitingToSpawnAds())
			return;

		// The label rounds up, so 4.2 seconds left shows "Continue (5)" and 0.3 shows "Continue
		// (1)". Once the timer drops to 0 or below, one last updateLabel switches the text to
		// "Retry".
		if (timer_continue > 0f) {
			timer_continue -= Time.deltaTime;
			updateLabel();
		}
	}

	/// <summary>
	/// Rewarded video callback: the countdown ends and the continue counts as used either way, but
	/// only a completed view calls restart_continue.
	/// </summary>
	public void onRewardVideoCompleteIngame(bool complete)
	{
		timer_continue = 0;
		ingame_used_continue = true;

		updateLabel();
	
		if(complete)
		{
			//restart a round now
			ArenaSnakeManager.getInstance().restart_continue();
		}
		else
		{
			Debug.Log("#ads# returned from rwd ad after pressing continue, but was not completed");
		}
	}

	/// <summary>
	/// While an ad is pending the button is disabled and reads "Loading"; otherwise it is
	/// re-enabled first and then labelled from the timer.
	/// </summary>
	protected void updateLabel() {
		if (BravoTixBridge.isWaitingToSpawnAds()) {
			labelRetry.text = "Loading";
			if(retry.interactable)
				retry.interactable = false;
			return;
		}

		if(!retry.interactable)
			retry.interactable = true;

		if (timer_continue > 0f) {
			labelRetry.text = "Continue (" + Mathf.CeilToInt(timer_continue) + ")";
		} else {
			labelRetry.text = "Retry";
		}
	}

	/// <summary>
	/// With ads removed this acts as retry. During the countdown it opens the rewarded video with
	/// onRewardVideoCompleteIngame as callback, and after the countdown it retries.
	/// </summary>
	public void act_ingame_continue() {
		if (BravoTixBridge.isWaitingToSpawnAds())
			return;

		if (IapBridge.no_ads) {
			act_ingame_retry_challenge();
			return;
		}

		play_menu_sound("ingame, continue");

		if (timer_continue > 0f) {
			BravoTixBridge.rwdVideo.show("endGameContinueButton", onRewardVideoCompleteIngame);
		} else {
			act_ingame_retry_challenge();
		}

		updateLabel();
	}

	public void anim_on_score_bump() {
		_scoring.addMulScoreToScore();
	}
	
	/// <summary>
	/// Clearing the used flag lets the next result screen offer a continue again.
	/// </summary>
	public void act_ingame_retry_challenge() {
		if (BravoTixBridge.isWaitingToSpawnAds())
			return;

		play_menu_sound("ingame, retry challenge");

		ingame_used_continue = false;

		ArenaSnakeManager.getInstance().restart_normal();
	}

	public void act_ingame_home() {
		if (BravoTixBridge.isWaitingToSpawnAds())
			return;

		action_back();
	}

	/// <summary>
	/// canGift is computed before the flag is reset, and the timer is zeroed so no countdown
	/// carries over into the next visit.
	/// </summary>
	protected override void action_back() {
		canGift = !ingame_used_continue;
		ingame_used_continue = false;
		timer_continue = 0f;

		base.action_back();
	}

	public void act_call_challenge() {
		play_menu_sound("ingame, call challenge");

		ScreensManager.get().call("challenges", string.Empty);
	}

	public override string toString() {
		return base.ToString() + " canUpdate ? " + canUpdate() + " isVisible ? " + isVisible();
	}
}
