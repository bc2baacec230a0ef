using UnityEngine;

/// <summary>
/// A UI animation over duration seconds: play shows the owner's canvas and runs animStart, then
/// animUpdate each frame with getProgress, then animEnd; clean stops it and hides the canvas.
/// </summary>
public class UiAnimation : EngineObject {

	public float duration = 0.5f;

	protected Component owner;
	protected Canvas ownerCanvas;

	protected float animTimer = 0;
	protected bool playing = false;

	protected override void build() {
		base.build();

		owner = this;
		ownerCanvas = GetComponentInParent<Canvas>();
	}

	public void play() {
		if(ownerCanvas != null) ownerCanvas.enabled = true;

		animTimer = 0;
		playing = true;
		animStart();
	}

	public void clean() {
		playing = false;

		if(ownerCanvas != null) ownerCanvas.enabled = false;
	}

	public override void updateEngine() {
		base.updateEngine();

		if(!playing) return;

		animTimer += Time.deltaTime;
		animUpdate();

		if(animTimer >= duration) {
			playing = false;
			animEnd();
		}
	}

	protected float getProgress() {
		return Mathf.Clamp01(animTimer / duration);
	}

	protected virtual void animStart() {

	}

	protected virtual void animUpdate() {

	}

	protected virtual void animEnd() {

	}
}
