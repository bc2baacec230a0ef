/*
 * Grid screen that adds ownership, storing the names of bought items in a StringPref that decides
 * lock overlays and what a tap does. A tap on an unowned item spends money when the balance covers
 * the price; a tap on an owned item selects it. build must run before the other members, since it
 * creates the pref they all read.
 */
using UnityEngine;

public class ScreenGridUnlock : ScreenGrid {
	public DataAtlasCommon atlasCommon;

	public StringPref pref_unlocks;

	public const string label_unlock = "_unlock";

	protected override void build() {
		base.build();
		// The key joins the subclass's label_prefix with "_unlock"; with ScreenSkins' prefix
		// "skins" it becomes "skins_unlock".
		pref_unlocks = new StringPref(label_prefix + label_unlock);
	}

	public override void show() {
		base.show();
	}

	public override void resetData() {
		pref_unlocks.reset();
		base.resetData();
	}

	public virtual void setupSpecific(int absIdx, SOUiGridItem soItem, Transform trItem) {}

	public override bool needThumb(int idx) {
		return true;
	}

	/// <summary>
	/// Bought items and, when firstIsUnlocked, index 0 get no overlay (null); the others show their
	/// own lock sprite.
	/// </summary>
	public override Sprite getOverlaySprite(int absIdx) {
		if (pref_unlocks.has(selector.items[absIdx].name)) {
			return null;
		}

		if (selector.firstIsUnlocked && absIdx == 0) {
			return null;
		}

		return selector.items[absIdx].spr_lock;
	}

	public Color getOverlayColor(int absIdx) {
		if (pref_unlocks.has(selector.items[absIdx].name)) {
			return Color.white;
		}

		if (selector.firstIsUnlocked && absIdx == 0) {
			return Color.white;
		}

		return selector.items[absIdx].tint_lock;
	}

	protected virtual void event_unlock(SOUiGridItem item) {
		pref_unlocks.addValue(item.name);
	}

	/// <summary>
	/// Returns 0 when nothing happened, 1 when the item was just bought and 2 when an owned item
	/// was selected; a purchase does not also select it. For example, price 50 with 30 coins
	/// returns 0, and with 80 coins charges 50 and returns 1. The grid is reopened in every case.
	/// </summary>
	protected override int solvePress(Transform tr) {
		int idx = extractAbsIdFromItem(tr);
		SOUiGridItem item = getItem(idx);

		int state = 0;
		// Item 0 of a grid that marks its first entry free is owned without being bought.
		bool owned = pref_unlocks.has(item.name) || (selector.firstIsUnlocked && idx == 0);

		if (!owned) {
			int mon = MoneyManager.getMoneyCount();

			if (mon >= item.price) {
				MoneyManager.get().menuPriceSolving(item.price);

				event_unlock(item);
				state = 1;
			}
		}

		if (state == 0 && owned) {
			solveSelection(idx);
			state = 2;
		}

		grid.screen_open();

		return state;
	}
}
