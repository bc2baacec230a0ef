using System;
using UnityEngine;

/// <summary>
/// Gets every touch of the InputTouchBridge: onTouchOver when a finger comes down, onRelease when it
/// is lifted, each passed on to its listeners.
/// </summary>
public class InputObject : MonoBehaviour {

	protected InputTouchBridge _input;

	public event Action<InputTouchFinger, RaycastHit2D> cbTouchOver;
	public event Action<InputTouchFinger, RaycastHit2D> cbReleaseOver;

	protected virtual void Start() {
		_input = FindObjectOfType<InputTouchBridge>();

		_input.onTouch += finger => onTouchOver(finger, new RaycastHit2D());
		_input.onRelease += onRelease;
	}

	protected virtual void onTouchOver(InputTouchFinger finger, RaycastHit2D hit) {
		if(cbTouchOver != null) cbTouchOver(finger, hit);
	}

	protected virtual void onRelease(InputTouchFinger finger) {
		if(cbReleaseOver != null) cbReleaseOver(finger, new RaycastHit2D());
	}
}
