/*
 * Base for the snake game's screens, adding the button sound to home and back actions. It also
 * hosts the rewarded-video gift button that home and in-game screens share, whose images sit on
 * the "global" screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenSnake : ScreenObject {
	/// <summary>
	/// The video is requested only when ads are not removed, and the button is hidden meanwhile;
	/// coin_ad_done then grants 5 coins or shows the button again.
	/// </summary>
	public void act_global_gift() {
		Debug.Log ("act_global_gift() ##### COIN VIDEO");
		if (!IapBridge.no_ads) {
			BravoTixBridge.rwdVideo.show("homeScreenGiftButton", coin_ad_done);
		}

		gift_show(false);
	}

	public override void act_call_home() {
		base.act_call_home();

		play_menu_sound("screen, call home");
	}

	protected override void action_back() {
		base.action_back();

		play_menu_sound("screen, back");
	}

	protected void coin_ad_done(bool success) {
		Debug.Log("ScreenSnake::<color=yellow>coin_ad_done</color> , success ? "+success);

		if (success) {
			MoneyManager.get().adCollect(5);
			gift_show(false);

		} else {
			gift_show(true);
		}
	}

	public static void gift_show(bool visible = true) {
		ScreenObject so = ScreensManager.get().getScreen("global");
		Transform t = so.transform.Find("canvas_global/label_gift");

		Image[] spr_array = t.GetComponentsInChildren<Image>();

		// visible is forced false when no rewarded video is ready, so a request to show can still
		// leave the button hidden.
		if (!BravoTixBridgeRwdVideo.rwdVideo_ready) {
			visible = false;
		}

		for (int i = 0; i < spr_array.Length; i++) {
			spr_array[i].enabled = visible;
		}
	}

	/// <summary>
	/// callOwner is not used, so every caller plays the same "BUTTON" sound.
	/// </summary>
	public static void play_menu_sound(string callOwner) {
		SoundManager.call("BUTTON", 0f, true);
	}
}
