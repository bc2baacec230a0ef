/*
 * Base for arena objects that need the snake, the balancing and touch input. build finds the
 * scene's Snake and SnakeHead, and fetchData finds the ChallengeManager. On scene load, onTouch
 * and onRelease are wired to an InputObject on the same GameObject. Each restart passes the
 * current balancing to setupBalance for subclasses, and overlapWithPoint is a circle test against
 * getRadius.
 */
using UnityEngine;

public abstract class ArenaSnakeObject : ArenaObjectVisible {

	protected Snake _snake;
	protected SnakeHead _snakeHead;

	protected InputObject _input;

	protected ChallengeManager _challenge;

	protected override void build (){
		base.build ();

		_snake = FindObjectOfType<Snake>();
		_snakeHead = FindObjectOfType<SnakeHead>();
	}

	protected override void fetchData (){
		base.fetchData ();

		if(_challenge == null) _challenge = FindObjectOfType<ChallengeManager>();
	}

	public override void onEngineSceneLoaded () {
		base.onEngineSceneLoaded ();

		// The null check keeps the callbacks from being added twice while _input stays set; if no
		// InputObject is found, the lookup runs again on the next load.
		if(_input == null) {
			//fetch
			_input = GetComponent<InputObject>();
			//linking
			if(_input != null) {
				_input.cbTouchOver += onTouch;
				_input.cbReleaseOver += onRelease;
				}
		}
	}

	public override void restart (){
		base.restart ();

		DataSnakeGameBalance balance = ChallengeManager.get().current;
		if(balance == null) Debug.LogWarning(name + " , no balance returned by manager ?", gameObject);
		setupBalance(balance);

	}

	protected virtual void setupBalance(DataSnakeGameBalance balance) {

	}

	protected virtual void onTouch(InputTouchFinger finger, RaycastHit2D hit) {

	}

	protected virtual void onRelease(InputTouchFinger finger, RaycastHit2D hit) {

	}

	public virtual bool overlapWithPoint(Vector2 pt) {
		return Vector2.Distance(pt, transform.position) < getRadius();
	}

}
