/*
 * Debug screen opened by a two-finger hold: the first finger must be within 400 pixels of the left
 * edge and the second within 400 of the right. Once the hold lasts over a second, it adds 20 coins
 * and shows the debug_ads and debug_info canvases. Breaking the pair resets the timer and hides
 * the screen.
 */
using UnityEngine;

public class ScreenDebug : ScreenObject {

	private InputTouchBridge input;
	private float timer = 0;

	public override void onEngineSceneLoaded() {
		base.onEngineSceneLoaded();

		//fetch
		input = FindObjectOfType<InputTouchBridge>();
	}

	public override void show() {
		base.show();

		setCanvasVisibility("debug_ads", true);
		setCanvasVisibility("debug_info", true);
	}

	public override void updateEngine() {
		base.updateEngine ();

		if(input == null) return;

		int testCount = 0;
		if(input.hasFingers() && input.countFingers() > 1) {

			InputTouchFinger[] fingers = input.getFingers();
			for(int i = 0; i < fingers.Length; i++) {
				InputTouchFinger finger = input.getFingerByIndex(i);
				float h = 400;
				if(i == 0 && finger.screenPosition.x < h) testCount ++;
				else if(i == 1 && finger.screenPosition.x > Screen.width - h) testCount ++;
			}
		}

		if(testCount > 1) {
			//should count it over some time
			if(timer <= 1) {
				timer += Time.deltaTime;

				if(timer > 1) {
					//cash
					MoneyManager.get().set(MoneyManager.get().getMoneyRemaining() + 20);
					show();
				}
			}
		}else {
			timer = 0;

			if(isVisible()) hide();
		}

	}

	public override bool canUpdate() {
		return !isFreezed();
	}

	public override string toString () {
		string s = base.toString();

		s += "\nhas fingers " + input.hasFingers() + "\n" + input.getFingerByIndex(0).screenPosition;

		return s;
	}

}
