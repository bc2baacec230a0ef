using System.Collections;
using UnityEngine;

/// <summary>
/// Runs the arena. Each frame that the pause canvas is hidden and the arena not frozen, every arena
/// object updates; a live round first counts down liveFreezeTimer, during which nothing moves, then
/// its clock advances and update_round runs.
/// </summary>
public class ArenaManager : EngineObject {

	protected ArenaState _state = ArenaState.MENU;
	protected float time = 0;
	protected float liveFreezeTimer = 0;

	protected Canvas pauseCanvas;
	protected Coroutine coProcessEnd;

	protected static ArenaManager _manager;

	protected override void fetchData() {
		base.fetchData();

		fetchPauseCanvasScreen();
	}

	protected virtual void fetchPauseCanvasScreen() {

	}

	public override void updateEngine() {
		base.updateEngine();

		if(pauseCanvas != null && pauseCanvas.enabled) return;

		ArenaObject[] objs = FindObjectsOfType<ArenaObject>();
		for(int i = 0; i < objs.Length; i++) objs[i].updateArena();

		if(_state == ArenaState.LIVE) {
			if(liveFreezeTimer > 0) {
				liveFreezeTimer -= Time.deltaTime;
				return;
			}

			time += Time.deltaTime;
			update_round();
			return;
		}

		updateArenaObjects(objs);
	}

	/// <summary>
	/// A live frame: the active arena objects move.
	/// </summary>
	protected virtual void update_round() {
		updateArenaObjects(FindObjectsOfType<ArenaObject>());
	}

	protected void updateArenaObjects(ArenaObject[] objs) {
		for(int i = 0; i < objs.Length; i++) objs[i].updateArenaState(_state, time);
	}

	/// <summary>
	/// Timers run while a round is played or ends, not in the menu, a live freeze or a pause.
	/// </summary>
	public bool isArenaRunning() {
		if(isFreezed() || _state == ArenaState.MENU) return false;
		if(pauseCanvas != null && pauseCanvas.enabled) return false;
		return !(_state == ArenaState.LIVE && liveFreezeTimer > 0);
	}

	/// <summary>
	/// Makes the arena live again; a round end still running is dropped.
	/// </summary>
	public virtual void restart_setup() {
		kill();
		_state = ArenaState.LIVE;
	}

	public virtual void restart_normal() {
		restart_setup();

		time = 0;

		ArenaObject[] objs = FindObjectsOfType<ArenaObject>();
		for(int i = 0; i < objs.Length; i++) objs[i].restart();
	}

	/// <summary>
	/// Stops the round: the arena goes back to the menu state.
	/// </summary>
	public void kill() {
		if(coProcessEnd != null) StopCoroutine(coProcessEnd);
		coProcessEnd = null;

		_state = ArenaState.MENU;
	}

	public void event_end() {
		if(_state != ArenaState.LIVE) return;

		_state = ArenaState.END;
		coProcessEnd = StartCoroutine(processEnd());
	}

	protected virtual IEnumerator processEnd() {
		yield break;
	}

	public bool isArenaStateLive() {
		return _state == ArenaState.LIVE;
	}

	public float getElapsedTime() {
		return time;
	}

	public override string toString() {
		return base.toString() + "\nstate : " + _state;
	}

	public static ArenaManager get() {
		if(_manager == null) _manager = FindObjectOfType<ArenaManager>();
		return _manager;
	}
}
