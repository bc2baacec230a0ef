/*
 * Sets the sprite, tint and visibility on a transform's Image, returning null if it has none.
 */
using UnityEngine;
using UnityEngine.UI;

public static class ToolsUi
{
	public static Image setupImage(Transform tr, Sprite spr, Color tint, bool visibility = true)
	{
		Image im = tr.GetComponent<Image>();
		if(im == null) return null;
		im.sprite = spr;
		im.color = tint;
		im.enabled = visibility;
		// A missing sprite keeps the Image hidden.
		if(im.sprite == null) im.enabled = false;
		return im;
	}
}
