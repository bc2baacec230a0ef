using UnityEngine;

/// <summary>
/// A screen: the canvases under it. Showing or hiding it switches its outer canvases; a canvas
/// nested in another keeps its own state and shows while its outer one does. It registers with the
/// ScreensManager under its object name, starts visible when its scene shows an outer canvas,
/// updates only while visible, and goes back on the Escape key while it is the screen the manager
/// opened.
/// </summary>
public class ScreenObject : EngineObject {

	protected Canvas[] canvases;
	protected bool visible = false;

	protected override void build() {
		base.build();

		canvases = GetComponentsInChildren<Canvas>();
		for(int i = 0; i < canvases.Length; i++) {
			if(isOuter(canvases[i]) && canvases[i].enabled) visible = true;
		}

		ScreensManager.get().register(this);
	}

	public override bool canUpdate() {
		return base.canUpdate() && visible;
	}

	public override void updateEngine() {
		base.updateEngine();

		if(Input.GetKeyUp(KeyCode.Escape) && ScreensManager.get().isCurrent(this)) action_back();
	}

	public virtual void show() {
		setVisibility(true);
	}

	public void hide() {
		setVisibility(false);
	}

	public void forceHide() {
		setVisibility(false);
	}

	public virtual void reset() {

	}

	protected void setVisibility(bool flag) {
		visible = flag;
		for(int i = 0; i < canvases.Length; i++) {
			if(isOuter(canvases[i])) canvases[i].enabled = flag;
		}
	}

	protected bool isOuter(Canvas canvas) {
		return canvas.transform.parent == null || canvas.transform.parent.GetComponentInParent<Canvas>() == null;
	}

	public bool isVisible() {
		return visible;
	}

	public Canvas getCanvas(string canvasName) {
		for(int i = 0; i < canvases.Length; i++) {
			if(canvases[i].name == canvasName) return canvases[i];
		}
		Debug.LogWarning(name + " has no canvas " + canvasName);
		return null;
	}

	public void setCanvasVisibility(string canvasName, bool visible) {
		Canvas canvas = getCanvas(canvasName);
		if(canvas != null) canvas.enabled = visible;
	}

	public virtual void act_call_home() {
		call_home();
	}

	protected virtual void action_back() {
		call_home();
	}

	public static void call_home() {
		ScreensManager.get().call("home");
	}
}
