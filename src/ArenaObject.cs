using UnityEngine;

/// <summary>
/// An object of the arena with its own active flag: spawned or launched into play, killed out of it.
/// While active it moves in live and menu frames and, in a live round, is collected when it touches
/// the snake's head.
/// </summary>
public class ArenaObject : EngineObject {

	private bool active = false;

	public virtual void restart() {

	}

	public virtual void updateArena() {

	}

	protected virtual void updateArenaLive(float timeStamp) {

	}

	protected virtual void updateArenaEnd() {

	}

	public void updateArenaState(ArenaState state, float timeStamp) {
		if(!active) return;

		if(state == ArenaState.END) {
			updateArenaEnd();
			return;
		}

		updateArenaLive(timeStamp);

		if(state == ArenaState.LIVE && isCollectable() && isCollidingWithAvatar()) collect();
	}

	/// <summary>
	/// A null position means no free cell: nothing spawns.
	/// </summary>
	public void spawn(Vector2? position) {
		if(position == null) return;

		transform.position = position.Value;
		setActive(true);
		spawnProcess(position.Value);
	}

	protected virtual void spawnProcess(Vector3 position) {

	}

	public virtual void launch() {
		setActive(true);
	}

	public virtual void kill() {
		setActive(false);
	}

	public virtual void explode() {
		kill();
	}

	protected virtual void collect() {
		explode();
	}

	public virtual bool isCollectable() {
		return active;
	}

	public virtual bool isCollidingWithAvatar() {
		return false;
	}

	public bool isActive() {
		return active;
	}

	public void setActive(bool flag) {
		active = flag;
	}
}
