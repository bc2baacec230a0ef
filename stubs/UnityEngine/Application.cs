// Stand-in for the Unity engine's Application: an Android player whose network the start can cut.
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static bool isPlaying { get { return true; } }

		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quitRequested = true;
		}
	}
}
