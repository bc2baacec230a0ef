/*
 * Spawn settings for one kind of arena object: value range, spawn and value timers, and a count
 * cap that defaults to 100.
 */
using UnityEngine;

[CreateAssetMenu(menuName="data/SOArenaSpawnParam", order=100)]
public class SOArenaSpawnParam : ScriptableObject {
	public DataRange value_range;
	public DataTimer timer_spawn;
	public DataTimer timer_value;
	public int count_max = 100;
}
