/*
 * Adds a done list on top of unlocking: items found in the done pref get no thumbnail and show the
 * selector's done overlay.
 */
using UnityEngine;

//different texture for each states (api that handles that)
public class ScreenGridChecklist : ScreenGridUnlock {

	public const string label_done = "_done";
	protected static StringPref pref_dones;

	public static StringPref getDoneInfo() {
		if(pref_dones == null) pref_dones = new StringPref(label_done);

		return pref_dones;
	}

	protected override void build() {
		base.build();

		// pref_dones is static, so this replaces any earlier value, including one that getDoneInfo
		// made with the bare "_done" key.
		pref_dones = new StringPref(label_prefix + label_done);
	}

	public override void show() {
		base.show();
	}

	public override bool needThumb(int absIdx) {
		if(selector == null) return false;

		return (!pref_dones.has(selector.items[absIdx].name));
	}

	public override Sprite getOverlaySprite(int absIdx) {
		if(pref_dones.has(selector.items[absIdx].name)) return selector.thumb_done;
		return base.getOverlaySprite(absIdx);
	}

}
