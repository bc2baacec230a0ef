using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The round clock, shown as minutes and seconds on its label: the time left of its DataTimer, or,
/// with none, the time played, counting up without end. It counts while the round is live; its
/// label shows while it runs.
/// </summary>
public class Chrono : Timer {

	protected Text label;

	protected override void build() {
		base.build();

		label = GetComponent<Text>();
	}

	protected override float getDuration() {
		return data != null ? base.getDuration() : float.PositiveInfinity;
	}

	public override bool canUpdate() {
		return base.canUpdate() && ArenaManager.get().isArenaStateLive();
	}

	public override void startTimer() {
		base.startTimer();

		label.enabled = true;
		updateLabel();
	}

	public override void kill() {
		base.kill();

		label.enabled = false;
	}

	public override void updateEngine() {
		base.updateEngine();

		updateLabel();
	}

	protected void updateLabel() {
		int seconds = data != null ? Mathf.CeilToInt(Mathf.Max(0f, getDuration() - timer)) : Mathf.FloorToInt(timer);
		label.text = (seconds / 60) + ":" + ToolsString.addZeros(seconds % 60);
	}
}
