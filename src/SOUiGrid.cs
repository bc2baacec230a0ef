/*
 * Grid definition: shared thumbnail sprites, the ordered items, and flags for whether index 0
 * starts owned and whether selection outlines are used.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SOUiGrid", order=100)]
public class SOUiGrid : ScriptableObject {
	public Sprite thumb_background_outline;

	public Sprite thumb_done;
	public Color thumb_done_tint;

	public SOUiGridItem[] items;
	public bool firstIsUnlocked;
	public bool useSelectionOutline;
}
