/*
 * Keeps the player's coin balance in PlayerPrefs under "money" and shows it in a Text. Every
 * change goes through set, which clamps and saves at once. countMoneyRound separately counts coins
 * picked up this round until resetRoundMoney clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyManager : EngineObject {

	public ObjectFetch txt;
	public Vector2 clamp = new Vector2(0, 999);
	//accumulator
	protected int countMoneyRound = 0;

	public override void onEngineSceneLoaded() {
		base.onEngineSceneLoaded();

		if(StatsManager.stat_first_launch) set(15);
		else set(getMoneyRemaining());
	}

	public override void updateEngine() {
		base.updateEngine();

		if(Input.GetKeyUp(KeyCode.M)) ingameCollect(30);
	}

	//get and set

	public int getMoneyRemaining() {
		return PlayerPrefs.GetInt("money", 0);
	}

	public int getCountCurrentRound() {
		return countMoneyRound;
	}

	public void adCollect(int step) {
		set(getMoneyRemaining() + step);
	}

	public void ingameCollect(int step = 1) {
		countMoneyRound += step;
		set(getMoneyRemaining() + step);
	}

	public void menuPriceSolving(int price) {
		set(getMoneyRemaining() - price);
	}

	public void resetRoundMoney() {
		countMoneyRound = 0;
	}

	public void set(int newValue) {
		// With the default clamp of 0..999, spending 20 from 10 stores 0 and gaining 5 at 998
		// stores 999, so the excess is lost.
		newValue = Mathf.Clamp(newValue, (int) clamp.x, (int) clamp.y);

		//render in txt
		Text t = txt.getComponentOnce<Text>();
		if(t != null) t.text = string.Empty + newValue;

		//save
		PlayerPrefs.SetInt("money", newValue);
		PlayerPrefs.Save();
	}

	public static MoneyManager get() {
		return FindObjectOfType<MoneyManager>();
	}

	public static int getMoneyCount() {
		//to use when data prc is taht you're counting across multiple use in the same update
		return get().getMoneyRemaining();
	}

}
