/*
 * Skin selection grid that uses "skins" as its prefs prefix and keeps a static reference to
 * itself, so other code can fetch the chosen skin. Unlocks and selections are logged to tracking
 * and play the button sound. setupSpecific draws each tile's outline, selection frame and a head
 * plus two body-part preview, with the preview sprites left null while the skin is locked.
 */
using UnityEngine;

public class ScreenSkins : ScreenGridChecklist {
	private const string ppref_skins_prefix = "skins";

	protected static ScreenSkins manager;

	protected override void build() {
		// This must precede base.build, because ScreenGridUnlock.build forms the unlock pref key
		// from label_prefix.
		label_prefix = ppref_skins_prefix;

		manager = this;
		base.build();
	}

	public override void show() {
		base.show();
		FirebaseBridge.logScreen(this);
	}

	public void skins_reset() {
		ScreenSkins ss = FindObjectOfType<ScreenSkins>();
		ss.resetData();
	}

	protected override void event_unlock(SOUiGridItem item) {
		base.event_unlock(item);

		ScreenSnake.play_menu_sound("skins, event unlock");


		// base.event_unlock has already stored the name, so the count includes this skin. The
		// money count is read after solvePress has charged the price through menuPriceSolving.
		DataTrackingBridge.log_skinUnlocked(item.name, item.price, pref_unlocks.count(),
			MoneyManager.getMoneyCount());
	}

	protected override void event_selection(int previousIdx, int selectIdx) {
		base.event_selection(previousIdx, selectIdx);

		SOUiGridItem skinSelection = selector.items[selectIdx];
		DataTrackingBridge.log_skinSelected(skinSelection.name);
		
		ScreenSnake.play_menu_sound("skins, event selection");
	}

	public override void setupSpecific(int absIdx, SOUiGridItem soItem, Transform trItem) {
		base.setupSpecific(absIdx, soItem, trItem);

		bool isSelected = Selected == absIdx;
		bool unlocked = pref_unlocks.has(soItem.name);
		// Index 0 counts as unlocked when firstIsUnlocked, the same rule the overlay and
		// solvePress use.
		if (!unlocked && absIdx == 0) {
			unlocked = selector.firstIsUnlocked;
		}

		// This assumes every item in this grid is an SOUiSkin; any other type throws
		// InvalidCastException.
		SOUiSkin skin = (SOUiSkin) soItem;

		// The outline gets isSelected as its flag, and the selection frame gets unlocked with a
		// tint chosen by selection state.
		ToolsUi.setupImage(trItem.Find("pivot/outline"), skin.spr_outline, skin.tint_outline, isSelected);
		ToolsUi.setupImage(trItem.Find("pivot/selection"), skin.spr_selection,
			isSelected ? skin.tint_selection_selected : skin.tint_selection_none, unlocked);

		Transform carry = trItem.Find("pivot/anim");

		if (carry != null) {
			Color realColor = skin.tint_snake;

			ToolsUi.setupImage(carry.Find("head"), unlocked ? skin.head : null, realColor, true);
			ToolsUi.setupImage(carry.Find("part-1"), unlocked ? skin.bodyPart : null, realColor, true);
			ToolsUi.setupImage(carry.Find("part-2"), unlocked ? skin.bodyPart : null, realColor, true);
		} else {
			Debug.LogWarning("no anim carry ?");
		}

		setupAnimation(trItem, absIdx);
	}

	public static ScreenSkins get() {
		if (manager == null)
			manager = FindObjectOfType<ScreenSkins>();

		return manager;
	}

	/// <summary>
	/// Read straight from PlayerPrefs, falling back to the first skin when nothing is stored.
	/// </summary>
	public static int getSkinIndex() {
		return PlayerPrefs.GetInt("skins_selection", 0);
	}

	/// <summary>
	/// Returns null when no ScreenSkins exists; a stored index beyond the item array throws.
	/// </summary>
	public static SOUiSkin getSkin() {
		ScreenSkins _manager = get();
		if (_manager != null) {
			return (SOUiSkin) _manager.selector.items[ getSkinIndex() ];
		}

		return null;
	}
}
