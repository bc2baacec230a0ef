/*
 * Declares coroutine layer ids; DEFAULT, value 0, is the only one.
 */
using UnityEngine;

public enum CoroutineLayerId
{
	DEFAULT = 0,
}
