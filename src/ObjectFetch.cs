using UnityEngine;

/// <summary>
/// A named scene object whose component is looked up once, on first use.
/// </summary>
[System.Serializable]
public class ObjectFetch {

	public string objectName;

	protected Component fetched;

	public T getComponentOnce<T>() where T : Component {
		if(fetched == null) fetched = EngineTools.getComponentInScene<T>(objectName);
		return fetched as T;
	}
}
