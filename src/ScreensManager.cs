using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Screens by object name; call hides the screen it opened before and shows the one asked for.
/// Screens it did not open (loading, global, debug) keep their own state.
/// </summary>
public class ScreensManager : MonoBehaviour {

	protected Dictionary<string, ScreenObject> screens = new Dictionary<string, ScreenObject>();
	protected ScreenObject current;

	public void register(ScreenObject screen) {
		screens[screen.name] = screen;
	}

	public void call(string screenName, string filter = "") {
		ScreenObject next = getScreen(screenName);
		if(next == null) {
			Debug.LogWarning("ScreensManager::no screen named " + screenName);
			return;
		}

		Debug.Log("ScreensManager::call <b>" + screenName + "</b>");

		if(current != null && current != next) current.hide();
		current = next;
		next.show();
	}

	public ScreenObject getScreen(string screenName) {
		ScreenObject screen = null;
		screens.TryGetValue(screenName, out screen);
		return screen;
	}

	public bool isCurrent(ScreenObject screen) {
		return current == screen;
	}

	public static ScreensManager get() {
		return ToolsManager.getManager<ScreensManager>("[screens]");
	}
}
