using UnityEngine;

/// <summary>
/// Keeps its object upright whatever its parent's rotation.
/// </summary>
public class RotationAlwaysStraight : MonoBehaviour {

	void LateUpdate() {
		transform.rotation = Quaternion.identity;
	}
}
