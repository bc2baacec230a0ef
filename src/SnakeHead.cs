using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The snake's head: moves forward at its balance's speed, turns toward the touch stick, slides
/// along the edges of the game space, records its path and carries the body parts along it, one
/// head width apart. In a live round, biting its own body loses when the balance says so.
/// </summary>
public class SnakeHead : SnakeBody {

	protected SnakePath path = new SnakePath();
	protected Vector2 direction = Vector2.up;
	protected TouchController stick;

	//a new path segment every pathStep units
	protected float pathStep = 0.25f;

	protected override void fetchData() {
		base.fetchData();

		stick = FindObjectOfType<TouchController>();
	}

	public override SnakeBody spawnSetup(Snake snake, SnakeBody parent, Vector3? spawnPosition = null) {
		base.spawnSetup(snake, parent, spawnPosition);

		if(spawnPosition != null) transform.position = spawnPosition.Value;
		path.reset(transform);

		return this;
	}

	public void rotateStick(Vector2 direction) {
		if(direction.sqrMagnitude > 0) this.direction = direction.normalized;
	}

	public void showCounter() {
		if(_modLabelCounter != null) _modLabelCounter.show();
	}

	protected override void updateArenaLive(float timeStamp) {
		base.updateArenaLive(timeStamp);

		if(isAnimatingDeath()) return;

		SOSnakeHeadMovement movement = getMovement();

		Vector2 stickDirection = stick != null ? stick.getStick() : Vector2.zero;
		if(stickDirection.sqrMagnitude > 0.01f) {
			direction = Vector2.Lerp(direction, stickDirection.normalized, movement.snakeRotationSpeed).normalized;
			if(direction.sqrMagnitude == 0) direction = stickDirection.normalized;
		}

		move(direction * movement.snakeSpeed * Time.deltaTime);

		if(_child != null) _child.setupMove(1);

		if(ArenaManager.get().isArenaStateLive()) checkBite();
	}

	protected SOSnakeHeadMovement getMovement() {
		ChallengeManager cm = ChallengeManager.get();
		if(cm.current != null && cm.current.head_params != null) return cm.current.head_params;
		return cm.default_snake_balance;
	}

	protected void move(Vector2 step) {
		Vector2 pos = (Vector2)transform.position + step;
		Rect space = GameSpace.get().offsetSpace;
		float r = getRadius();

		pos.x = Mathf.Clamp(pos.x, space.xMin + r, space.xMax - r);
		pos.y = Mathf.Clamp(pos.y, space.yMin + r, space.yMax - r);

		transform.position = pos;
		transform.rotation = Quaternion.Euler(0, 0, Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 90);

		path.segments[0].assignEnd(transform.position);
		if(path.segments[0].length >= pathStep) path.record(transform);
	}

	protected void checkBite() {
		DataSnakeGameBalance balance = ChallengeManager.get().current;
		if(balance == null || !balance.lose_eat_itself) return;

		List<SnakeBody> parts = _owner.getParts();
		for(int i = 0; i < parts.Count; i++) {
			if(parts[i].canCollide() && isColliding(parts[i])) {
				ArenaSnakeManager.getInstance().lose_event("eat_itself");
				return;
			}
		}
	}

	/// <summary>
	/// The point where a part sits partIndex head widths back along the recorded path; parts past
	/// the path's start wait at its start.
	/// </summary>
	public Vector3 getPositionByPartIndex(int partIndex) {
		float distance = partIndex * transform.localScale.x;
		Vector2 last = transform.position;

		for(int i = 0; i < path.segments.Count; i++) {
			SnakePathSegment segment = path.segments[i];
			if(!segment.isRecorded()) break;

			if(distance <= segment.length) {
				return segment.length > 0 ? Vector2.Lerp(segment.end, segment.origin, distance / segment.length) : segment.end;
			}

			distance -= segment.length;
			last = segment.origin;
		}

		return last;
	}

	/// <summary>
	/// The point of the head's circle nearest to tr, or tr's own position when it is inside.
	/// </summary>
	public Vector2 getObjectPointNearestToTransform(Transform tr) {
		Vector2 center = transform.position;
		Vector2 diff = (Vector2)tr.position - center;

		if(diff.magnitude <= getRadius()) return tr.position;

		return center + diff.normalized * getRadius();
	}
}
