using UnityEngine;

/// <summary>
/// One finger on the screen: its screen position, and its world position now and where it touched
/// down.
/// </summary>
public class InputTouchFinger {
	public int fingerId;
	public bool active = true;
	public Vector2 screenPosition;
	public Vector3 worldPosition;
	public Vector3 worldStartPosition;
}
