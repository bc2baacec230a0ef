/*
 * Challenge list screen built on the grid checklist, with its done and unlock data stored under
 * the "challenges" prefix. Pressing an unlocked item opens a pop-in with the challenge's name and
 * description instead of starting play. The pop's play button hands over to ChallengeManager.call,
 * which reads the selection back via getSelectedIndex. Grid presses are ignored while the pop is
 * open.
 */
using UnityEngine;
using UnityEngine.UI;


/**
 * should handle : list , unlocking
 * dud : display & logic
 */
public class ScreenChallenges : ScreenGridChecklist {

	public Canvas pop;

	private const string ppref_challenge_prefix = "challenges";

	protected override void build() {
		// The prefix must be set before base.build, because the checklist build creates the done
		// pref from it.
		label_prefix = ppref_challenge_prefix;

		base.build();
	}

	public override void show() {
		base.show();
		FirebaseBridge.logScreen(this);
		pop.enabled = false;
	}

	public override void reset() {
		base.reset();
		resetSelection();
	}

	public override void resetData() {
		//dones
		pref_dones.reset();

		//parents
		base.resetData();
	}

	protected override int solvePress(Transform tr) {
		if(pop.enabled) {
			Debug.LogWarning("can't click on button while pop is open (tr = " + tr.name + "), returning 0", tr);
			return 0;
		}

		//should include unlock solving
		//don't solve if locked
		int targetState = base.solvePress(tr);
		// States below 2 return here without opening the pop; this override returns 0 on every
		// path.
		if(targetState < 2) return 0;

		//fetch
		int absIdx = extractAbsIdFromItem(tr);
		SOUiGridItem soUiGridItem = selector.items[absIdx];
		SOChallenge choice = soUiGridItem as SOChallenge;
		setupPop(choice);
		pop.enabled = true;

		return 0;
	}

	protected override void event_unlock(SOUiGridItem item) {
		//parent
		base.event_unlock(item);
		//hits
		ScreenSnake.play_menu_sound("challenge, event unlock");
		DataTrackingBridge.log_challengeUnlocked(item.name, item.price, MoneyManager.get().getMoneyRemaining());
	}

	public override void setupSpecific(int absIdx, SOUiGridItem soItem, Transform trItem) {
		base.setupSpecific(absIdx, soItem, trItem);
		trItem.Find("pivot/anim").gameObject.SetActive(false);
	}

	public override Sprite getOverlaySprite(int idx) {
		bool done = false;
		// A completed challenge shows the done icon whatever its unlock entry says. Otherwise a
		// locked challenge shows its lock sprite and an unlocked one shows none.
		if(pref_dones != null) done = pref_dones.has(selector.items[idx].name);
		if(done) return atlasCommon.challenge_icon_done;

		bool unlocked = false;
		if(pref_unlocks != null) unlocked = pref_unlocks.has(selector.items[idx].name);
		if(!unlocked) return selector.items[idx].spr_lock;

		return null;
	}

	protected void setupPop(SOChallenge ch) {
		pop.transform.Find("popin/label_name").GetComponent<Text>().text = ch.challengeDisplayName;
		pop.transform.Find("popin/label_description").GetComponent<Text>().text = ch.challengeDescription;
	}

	public void setCurrentChallengeAsCompleted(){
		int currentSelection = getSelectedIndex();
		SOUiGridItem soUiGridItem = selector.items[currentSelection];
		pref_dones.addValue(soUiGridItem.name);

		Debug.Log(soUiGridItem.name + " set as COMPLETED");
	}

	public void act_pop_play() {
		ScreenSnake.play_menu_sound("challenge, act pop play");
		ChallengeManager.get().call();
	}

	public void act_pop_back() {
		ScreenSnake.play_menu_sound("challenge, act pop back");
		pop.enabled = false;
	}

	public void act_challenge_reset() {
		ScreenChallenges.get().resetData();
	}

	public void act_open_pop() {
		ScreenSnake.play_menu_sound("challenge, act open pop");
		pop.enabled = true;
	}

	public static ScreenChallenges get() {
		return FindObjectOfType<ScreenChallenges>();
	}

	public static void resetSelection() {
		PlayerPrefs.SetInt("challenges_selection", -1);
	}

	public static int getSelectedIndex() {
		//will returnt -1 if none selected (you shouldn't have came here if no selection)
		return PlayerPrefs.GetInt("challenges_selection", 0);
	}

}
