using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Boot scene script: loads every scene its feeder returns, then ends loading once their objects
/// have started.
/// </summary>
public class EngineLoader : MonoBehaviour {

	protected static List<string> loaded_scenes = new List<string>();

	IEnumerator Start() {
		string[] names = GetComponent<EngineLoaderFeeder>().feed();

		for(int i = 0; i < names.Length; i++) {
			Debug.Log("EngineLoader::loading scene <b>" + names[i] + "</b>");
			loaded_scenes.Add(names[i]);
			SceneManager.LoadScene(names[i], LoadSceneMode.Additive);
		}

		//objects of the loaded scenes start on the next frame
		yield return null;
		yield return null;

		EngineManager.get().loadingDone();
	}

	public static bool isSceneOfName(string namePart) {
		for(int i = 0; i < loaded_scenes.Count; i++) {
			if(loaded_scenes[i].Contains(namePart)) return true;
		}
		return false;
	}
}
