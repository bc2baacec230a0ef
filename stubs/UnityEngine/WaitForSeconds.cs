// Stand-in for the Unity engine's WaitForSeconds: a coroutine yields it to wait that much game time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
