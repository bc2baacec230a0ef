// Stand-in for the Unity engine's Resources folder: the prefabs the start registered by path.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		internal static Dictionary<string, Prefab> prefabs = new Dictionary<string, Prefab>();

		public static Object Load(string path)
		{
			Prefab prefab;
			if (prefabs.TryGetValue(path, out prefab)) return prefab;
			Debug.LogWarning("Resources.Load: nothing at '" + path + "'");
			return null;
		}
	}
}
