// Stand-in for the Unity engine's Scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal Scene(string name)
		{
			this.name = name;
		}

		public string name { get; private set; }
	}
}
