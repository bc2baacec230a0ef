// Stand-in for the Unity engine's SceneManager: loads the scenes the start registered by name.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static string active = string.Empty;

		public static Scene GetActiveScene()
		{
			return new Scene(active);
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single) active = sceneName;
			Host.loadScene(sceneName, mode == LoadSceneMode.Additive);
		}
	}
}
