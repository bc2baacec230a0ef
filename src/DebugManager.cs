using UnityEngine;

/// <summary>
/// Base of the debug holders; the game calls nothing on it.
/// </summary>
public class DebugManager : MonoBehaviour {

}
