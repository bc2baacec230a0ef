using System;
using UnityEngine;

/// <summary>
/// Counts its DataTimer's time while running and raises timeout when it is reached; a looping timer
/// then starts over. It stands still while frozen and while the arena is not running.
/// </summary>
public class Timer : EngineObject {

	public event Action timeout;

	protected DataTimer data;
	protected float timer = 0;
	protected bool running = false;

	public void setupBalancing(DataTimer data) {
		this.data = data;
	}

	public void setupAndStart(DataTimer data) {
		setupBalancing(data);
		startTimer();
	}

	/// <summary>
	/// Runs the timer to its end, so it fires on its next tick.
	/// </summary>
	public void setupForTimeout() {
		running = true;
		timer = getDuration();
	}

	public virtual void startTimer() {
		timer = 0;
		running = true;
	}

	public void stop() {
		running = false;
	}

	public virtual void kill() {
		stop();
		timer = 0;
	}

	public bool isRunning() {
		return running;
	}

	public float getProgress() {
		float duration = getDuration();
		return duration > 0 ? Mathf.Clamp01(timer / duration) : 0;
	}

	protected virtual float getDuration() {
		return data != null ? data.time : 0;
	}

	public override bool canUpdate() {
		ArenaManager arena = ArenaManager.get();
		return base.canUpdate() && (arena == null || arena.isArenaRunning());
	}

	public override void updateEngine() {
		base.updateEngine();

		if(!running) return;

		timer += Time.deltaTime;
		if(timer < getDuration()) return;

		if(data != null && data.loop) timer -= getDuration();
		else running = false;

		if(timeout != null) timeout();
	}
}
