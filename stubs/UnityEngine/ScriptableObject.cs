// Stand-in for the Unity engine's ScriptableObject: a data asset, made in code by CreateInstance.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			T asset = new T();
			asset.name = typeof(T).Name;
			return asset;
		}
	}
}
