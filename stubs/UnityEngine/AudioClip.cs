// Stand-in for the Unity engine's AudioClip: a named sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}
}
