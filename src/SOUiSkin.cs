/*
 * Grid item for a playable skin: in-game head and body sprites, snake and particle tints, a
 * loseTint color, and the palette used for arena objects.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SOUiSkin", order=100)]
public class SOUiSkin : SOUiGridItem {
	[Header("ingame sprites")]
	public Sprite head;
	public Sprite bodyPart;
	public bool head_stay_straight;
	public Color tint_snake;
	public Color tint_particles;
	public Color             loseTint;
	public DataSnakeLogicsAtlas logicsAtlas;
}
