using UnityEngine;

/// <summary>
/// A range of values: x is the minimum, y the maximum.
/// </summary>
[System.Serializable]
public class DataRange {
	public Vector2 value;
}
