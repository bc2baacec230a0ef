using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The item grid of a grid screen: items are row_N/item_M, three a row. screen_open draws each item
/// from its screen and hides the items past the list; pressing an item hands it to the screen.
/// </summary>
public class UiGrid : MonoBehaviour {

	protected ScreenGridUnlock screen;

	void Awake() {
		screen = GetComponentInParent<ScreenGridUnlock>();

		for(int row = 0; row < transform.childCount; row++) {
			Transform trRow = transform.GetChild(row);
			for(int col = 0; col < trRow.childCount; col++) {
				Transform trItem = trRow.GetChild(col);
				Button button = trItem.GetComponent<Button>();
				if(button != null) button.onClick.AddListener(() => screen.pressed(trItem));
			}
		}
	}

	public void screen_open() {
		SOUiGridItem[] items = screen.selector.items;

		for(int row = 0; row < transform.childCount; row++) {
			Transform trRow = transform.GetChild(row);
			for(int col = 0; col < trRow.childCount; col++) {
				Transform trItem = trRow.GetChild(col);
				int absIdx = row * 3 + col;

				trItem.gameObject.SetActive(absIdx < items.Length);
				if(absIdx >= items.Length) continue;

				SOUiGridItem item = items[absIdx];
				ToolsUi.setupImage(trItem.Find("background"), item.spr_background, item.tint_background);
				ToolsUi.setupImage(trItem.Find("thumb"), item.spr_thumb, item.tint_thumb, screen.needThumb(absIdx));
				ToolsUi.setupImage(trItem.Find("overlay"), screen.getOverlaySprite(absIdx), screen.getOverlayColor(absIdx));
				screen.setupSpecific(absIdx, item, trItem);
			}
		}
	}
}
