// Stand-in for the Unity engine's AudioMixerGroup: a group of a mixer that sources play through.
namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
		public AudioMixerGroup(string name, AudioMixer mixer)
		{
			this.name = name;
			audioMixer = mixer;
		}

		public AudioMixer audioMixer { get; private set; }
	}
}
