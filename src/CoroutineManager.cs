using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for objects that are not scripts, on an object kept across scene loads.
/// </summary>
public class CoroutineManager : MonoBehaviour {

	public static CoroutineInfo launch(IEnumerator routine) {
		CoroutineManager manager = ToolsManager.getManager<CoroutineManager>("[coroutines]", true);

		CoroutineInfo info = new CoroutineInfo();
		info.state = CoroutineState.START;
		info.coroutine = manager.StartCoroutine(manager.process(routine, info));
		return info;
	}

	protected IEnumerator process(IEnumerator routine, CoroutineInfo info) {
		while(routine.MoveNext()) yield return routine.Current;

		info.state = CoroutineState.DONE;
	}
}
