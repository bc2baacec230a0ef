/*
 * Base asset for every grid tile, holding a price plus a sprite and tint for each visual layer.
 * The editor context-menu apply copies the background tint onto the outline and both selection
 * tints, so a single color spreads to every layer.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SOUiGridItem", order=100)]
public class SOUiGridItem : ScriptableObject {
	[Header("grid param")]
	public int price;
	public Sprite spr_background;
	public Sprite spr_thumb;
	public Sprite spr_lock;
	public Sprite spr_outline;
	public Sprite spr_selection;

	public Color tint_background = Color.white;
	public Color tint_thumb = Color.white;
	public Color tint_lock = Color.white;
	public Color tint_outline = Color.white;
	public Color tint_selection_selected = Color.white;
	public Color tint_selection_none = Color.white;

	[ContextMenu("apply")]
	protected void apply() {
		tint_outline = tint_background;
		tint_selection_none = tint_selection_selected = tint_background;
	}
}
