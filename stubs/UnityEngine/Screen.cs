// Stand-in for the Unity engine's Screen: a 1080 x 1920 portrait phone screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1080; } }

		public static int height { get { return 1920; } }
	}
}
