using UnityEngine;

/// <summary>
/// Scene lookups by object name.
/// </summary>
public class EngineTools {

	/// <summary>
	/// The component on the active object of that name, or null.
	/// </summary>
	public static T getComponentInScene<T>(string objectName) {
		GameObject go = GameObject.Find(objectName);
		if(go == null) {
			Debug.LogWarning("EngineTools::no object named " + objectName + " in scene");
			return default(T);
		}
		return go.GetComponent<T>();
	}

	/// <summary>
	/// The component on the first object of that name under context, searched depth first.
	/// </summary>
	public static T getComponentInSceneByContext<T>(string objectName, Transform context) {
		for(int i = 0; i < context.childCount; i++) {
			Transform child = context.GetChild(i);
			if(child.name == objectName) return child.GetComponent<T>();

			T found = getComponentInSceneByContext<T>(objectName, child);
			if(found != null) return found;
		}
		return default(T);
	}
}
