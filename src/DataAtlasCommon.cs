/*
 * Shared visual settings asset, created from the editor asset menu: currency tint, mute toggle
 * sprites, grid lock icon and color, challenge done icon and menu camera background color.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new DataAtlasCommon", order = 100)]
public class DataAtlasCommon : ScriptableObject {
	public Color money_color;

	[Header("home")]
	public Sprite mute_on;
	public Sprite mute_off;

	[Header("grid common")]
	public Sprite grid_icon_lock;
	public Color grid_icon_lock_color;

	[Header("challenge")]
	public Sprite challenge_icon_done;

	[Header("menu")]
	public Color cameraBackgroundColorMenu = Color.white;
	
}
