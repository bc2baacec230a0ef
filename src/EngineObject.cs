using UnityEngine;

/// <summary>
/// Base of the game's scripts: build on Awake, fetchData on Start, updateEngine each frame from the
/// EngineManager while not frozen, and onEngineSceneLoaded once loading is done (at once for an
/// object that starts after it).
/// </summary>
public class EngineObject : MonoBehaviour {

	protected Transform _tr;

	private bool freezed = false;
	private bool fetched = false;

	void Awake() {
		_tr = transform;
		build();
	}

	void Start() {
		fetchData();
		fetched = true;

		if(!EngineManager.isLoading()) onEngineSceneLoaded();
	}

	protected virtual void build() {

	}

	protected virtual void fetchData() {

	}

	public virtual void onEngineSceneLoaded() {

	}

	public virtual void updateEngine() {

	}

	public virtual bool canUpdate() {
		return !freezed;
	}

	public bool hasFetchedData() {
		return fetched;
	}

	public bool isFreezed() {
		return freezed;
	}

	public void setFreeze(bool flag) {
		freezed = flag;
	}

	public virtual string toString() {
		return name + " (" + GetType() + ") freezed ? " + freezed;
	}
}
