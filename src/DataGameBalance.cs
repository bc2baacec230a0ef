using UnityEngine;

/// <summary>
/// Base of the game's balance assets.
/// </summary>
public class DataGameBalance : ScriptableObject {

}
