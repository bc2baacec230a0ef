/*
 * Tracks touches per finger id across frames. Each Update walks the engine's current touches and
 * creates an InputTouchFinger the first time an id appears. It refreshes that finger's screen and
 * world positions every frame and drops it when the touch ends or is cancelled. onTouch fires
 * after the first placement; onRelease fires after removal, so a released finger is no longer in
 * the list the query methods read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns the engine's touches into fingers: onTouch when a finger comes down, onRelease when it is
/// lifted.
/// </summary>
public class InputTouchBridge : MonoBehaviour {

	public event Action<InputTouchFinger> onTouch;
	public event Action<InputTouchFinger> onRelease;

	protected List<InputTouchFinger> fingers = new List<InputTouchFinger>();

	void Update() {
		for(int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);

			InputTouchFinger finger = getFingerById(touch.fingerId, false);
			if(finger == null) {
				finger = new InputTouchFinger();
				finger.fingerId = touch.fingerId;
				place(finger, touch);
				// The start position is recorded only once, at the frame the finger first appears.
				finger.worldStartPosition = finger.worldPosition;
				fingers.Add(finger);

				if(onTouch != null) onTouch(finger);
			}

			place(finger, touch);

			// A touch that begins and ends within one frame fires onTouch and onRelease in that
			// same frame.
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				finger.active = false;
				fingers.Remove(finger);

				if(onRelease != null) onRelease(finger);
			}
		}
	}

	protected void place(InputTouchFinger finger, Touch touch) {
		finger.screenPosition = touch.position;
		// Needs an enabled main camera; if Camera.main is null this line throws.
		finger.worldPosition = Camera.main.ScreenToWorldPoint(touch.position);
	}

	public bool hasFingers() {
		return fingers.Count > 0;
	}

	public int countFingers() {
		return fingers.Count;
	}

	public InputTouchFinger[] getFingers() {
		// Returns a copy, so later removals in Update do not change an array a caller holds.
		return fingers.ToArray();
	}

	public InputTouchFinger getFingerByIndex(int index) {
		// An index past the end gives null; a negative index throws.
		return index < fingers.Count ? fingers[index] : null;
	}

	public InputTouchFinger getFingerById(int fingerId, bool activeOnly) {
		for(int i = 0; i < fingers.Count; i++) {
			if(fingers[i].fingerId == fingerId && (fingers[i].active || !activeOnly)) return fingers[i];
		}
		return null;
	}
}
