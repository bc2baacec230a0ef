/*
 * Home menu screen. On show it switches the arena camera and arena to menu mode, passes null to
 * the challenge balance, restores the mute state and shows the best score. It then decides whether
 * the gift button appears through an internet check, or directly as offline when ads are removed.
 * Mute lives in the audio mixer's "volume" parameter and is mirrored to SettingsManager.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class ScreenHome : ScreenSnake {
	private Canvas iapBanner;

	public DataAtlasCommon atlas;

	public AudioMixerGroup			mixer;

	#pragma warning disable 0649

	public Text						label_score;

	#pragma warning restore

	protected override void fetchData() {
		base.fetchData();

		iapBanner = getCanvas("iap");

		EngineManager.get().onPause += onPause;
	}

	/// <summary>
	/// Any pause change while this screen is visible reruns the gift logic as offline, which hides
	/// the gift button.
	/// </summary>
	protected void onPause(bool pause) {
		if (!isVisible())
			return;

		onCheckInternet(false);
	}

	public override void show() {
		base.show();

		FirebaseBridge.logScreen(this);

		ArenaCamera arenaCam = FindObjectOfType<ArenaCamera>();

		if (arenaCam != null) {
			arenaCam.setupForMenu();
		}

		ChallengeManager.get().setupChallengeBalance(null);

		// An explicit cast lets a null result through, which the check below handles, but throws
		// InvalidCastException if the arena is some other manager type.
		ArenaSnakeManager arena = (ArenaSnakeManager) ArenaManager.get();

		if (arena != null) {
			arena.kill();
			arena.restart_menu();
		}

		solveMute(SettingsManager.isMuted());
		label_score.text = "Best score <b>"+StatsManager.bestScore.get()+"</b>";

		if (!IapBridge.no_ads) {
			CheckInternet.checkInternet(onCheckInternet);
		} else {
			onCheckInternet(false);
		}
	}

	/// <summary>
	/// The gift button shows only when ScreenIngame.canGift is set, the check reported online and
	/// ads are not removed; gift_show can still hide it when no rewarded video is ready.
	/// </summary>
	protected void onCheckInternet(bool state) {
		bool giftState = false;
		
		giftState = ScreenIngame.canGift;

		if (!state)
			giftState = false;

		if (IapBridge.no_ads)
			giftState = false;

		Debug.Log("#ads# #iap# gift visible on opening home ? "+giftState);

		gift_show(giftState);

		refreshIAPBanner();
	}

	public override void updateEngine() {
		base.updateEngine();

		// The Return key acts like tapping to play.
		if (isVisible() && Input.GetKeyUp(KeyCode.Return)) {
			act_home_tap();
		}
	}

	protected override void action_back() {
		Application.Quit();
	}

	public void act_home_skins() {
		play_menu_sound("home, act home skins");

		ScreensManager.get().call("skins", string.Empty);
	}

	public void act_home_tap() {
		// Ignored while an ad is about to spawn.
		if(BravoTixBridge.isWaitingToSpawnAds())
			return;

		play_menu_sound("home, act home tap");

		ScreenChallenges.resetSelection();
		ChallengeManager.get().call();
	}

	public void act_home_challenges() {
		if(BravoTixBridge.isWaitingToSpawnAds())
			return;
		

		play_menu_sound("home, challenges");

		ScreensManager.get().call("challenges", string.Empty);
	}

	/// <summary>
	/// The mute state is read back from the mixer, where any volume below 0 counts as muted, and
	/// then flipped. For example, a stored -100 reads as muted, so the toggle unmutes and sets the
	/// volume to 0.
	/// </summary>
	public void act_mute() {
		play_menu_sound("home, act mute");

		float val = 0f;
		mixer.audioMixer.GetFloat("volume", out val);

		bool muted = val < 0f;
		muted = !muted;

		solveMute(muted);
	}

	/// <summary>
	/// The icon path must exist under this screen, or GetComponent fails on a null transform.
	/// Muting sets the mixer volume to -100 and unmuting sets it to 0.
	/// </summary>
	protected void solveMute(bool muted) {
		Transform tr = transform.Find("canvas_home/act_sound/icon");
		tr.GetComponent<Image>().sprite = muted ? atlas.mute_on : atlas.mute_off;

		float val = -100f;
		mixer.audioMixer.SetFloat("volume", muted ? val : 0f);

		SettingsManager.setMuted(muted);
	}

	public void refreshIAPBanner() {
		Debug.Log("#iap# refresh <b>iap banner</b> ...");

		if (iapBanner == null) {
			Debug.LogError("no iapBanner ??");
			return;
		}

		if (IapBridge.no_ads) {
			iapBanner.enabled = false;
		} else {
			iapBanner.enabled = true;
		}

		Debug.Log("#iap# ... visible in home screen ? " + iapBanner.enabled);
	}

	/// <summary>
	/// Returns null when there is no ScreensManager or when the "home" screen is not a ScreenHome.
	/// </summary>
	public static ScreenHome getHome() {
		ScreensManager sm = ScreensManager.get();
		if (sm == null)
			return null;

		return sm.getScreen("home") as ScreenHome;
	}
}
