using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the loader the names of the scenes to load; feed starts a fresh list each call.
/// </summary>
public class EngineLoaderFeeder : MonoBehaviour {

	protected List<string> scene_names;

	public virtual string[] feed() {
		scene_names = new List<string>();
		return scene_names.ToArray();
	}
}
