// Stand-in for the Unity engine's AudioSource and the audio device behind it: it prints each sound
// it plays, with the volume of its mixer group.
using UnityEngine.Audio;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioMixerGroup outputAudioMixerGroup { get; set; }

		public void PlayOneShot(AudioClip clip)
		{
			float volume = 0;
			if (outputAudioMixerGroup != null) outputAudioMixerGroup.audioMixer.GetFloat("volume", out volume);
			Debug.Log("[audio] " + clip.name + (volume < 0 ? " (volume " + volume + " dB)" : string.Empty));
		}
	}
}
