using System;
using UnityEngine;

/// <summary>
/// Updates every started EngineObject each frame, ends loading for the loader, and passes the app
/// pause on to its listeners.
/// </summary>
public class EngineManager : MonoBehaviour {

	public event Action onLoadingDone;
	public event Action<bool> onPause;

	protected static bool loading = true;

	void Update() {
		EngineObject[] objs = FindObjectsOfType<EngineObject>();
		for(int i = 0; i < objs.Length; i++) {
			if(objs[i].enabled && objs[i].hasFetchedData() && objs[i].canUpdate()) objs[i].updateEngine();
		}
	}

	/// <summary>
	/// Listeners of onLoadingDone run first, then every started object gets onEngineSceneLoaded.
	/// </summary>
	public void loadingDone() {
		loading = false;
		Debug.Log("EngineManager::loadingDone");

		if(onLoadingDone != null) onLoadingDone();

		EngineObject[] objs = FindObjectsOfType<EngineObject>();
		for(int i = 0; i < objs.Length; i++) {
			if(objs[i].hasFetchedData()) objs[i].onEngineSceneLoaded();
		}
	}

	public static EngineManager get() {
		return ToolsManager.getManager<EngineManager>("[engine]");
	}

	public static bool isLoading() {
		return loading;
	}

	public static void callPause(bool state) {
		EngineManager manager = get();
		if(manager.onPause != null) manager.onPause(state);
	}
}
