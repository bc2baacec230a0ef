// Stand-in for the Unity engine's Time: game time advances a fixed 1/60 s each frame.
namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static double levelLoaded;

		public static int frameCount { get; internal set; }

		public static float deltaTime { get { return 1f / 60f; } }

		public static float time { get { return (float)now; } }

		public static float timeSinceLevelLoad { get { return (float)(now - levelLoaded); } }
	}
}
