/*
 * Declares a coroutine state enum and a serializable time-mark/value pair.
 */
using System;
using UnityEngine;

public enum CoroutineState
{
	NONE = 0,
	START,
	SKIP,
	INTERRUPT,
	DONE,
    ERROR,
}

[Serializable]
public struct TimerParam
{
	public float timeMark;
	public float value;
}
