using UnityEngine;

/// <summary>
/// An arena object drawn by its ModuleVisible and, where it has one, labelled by its
/// ModuleLabelCounter; killing it hides both.
/// </summary>
public class ArenaObjectVisible : ArenaObject {

	protected ModuleVisible _modVisible;
	protected ModuleLabelCounter _modLabelCounter;

	protected override void build() {
		base.build();

		_modVisible = GetComponentInChildren<ModuleVisible>();
		_modLabelCounter = GetComponentInChildren<ModuleLabelCounter>();
	}

	public override void kill() {
		base.kill();

		if(_modVisible != null) _modVisible.hide();
		if(_modLabelCounter != null) _modLabelCounter.hide();
	}

	public float getRadius() {
		return _tr.localScale.x * 0.5f;
	}
}
