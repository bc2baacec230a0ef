// Stand-in for the Unity engine's AudioMixer: its exposed float parameters, by name.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		Dictionary<string, float> parameters = new Dictionary<string, float>();

		public AudioMixer(string name, params string[] exposed)
		{
			this.name = name;
			// Exposed values start at 0 here, not from a snapshot.
			foreach (string parameter in exposed) parameters[parameter] = 0;
		}

		public bool GetFloat(string name, out float value)
		{
			return parameters.TryGetValue(name, out value);
		}

		public bool SetFloat(string name, float value)
		{
			if (!parameters.ContainsKey(name)) return false;
			parameters[name] = value;
			return true;
		}
	}
}
