using UnityEngine;

/// <summary>
/// A coroutine run by the CoroutineManager: its state (START while it runs, DONE once it ended) and
/// its layer.
/// </summary>
public class CoroutineInfo {
	public CoroutineState state = CoroutineState.NONE;
	public CoroutineLayerId layer = CoroutineLayerId.DEFAULT;
	public Coroutine coroutine;
}
