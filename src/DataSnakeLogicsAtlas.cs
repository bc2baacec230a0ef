/*
 * Color palette for food, eatable and dangerous blocks, arena background and combo bar; each
 * SOUiSkin references one.
 */
using UnityEngine;

[CreateAssetMenu(menuName="data/new DataSnakeLogicsAtlas", order=100)]
public class DataSnakeLogicsAtlas : ScriptableObject {
	public Color food;
	public Color block_eatable;
	public Color block_danger;

	public Color arena_background_color;
	public Color combo_progress_bar_color;
}
