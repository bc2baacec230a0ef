// Stand-in for the Unity engine's Animator: plays named states. A state the scene gave a length
// and an event method sends that method to the object when it has played through, as an animation
// event does.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		class State
		{
			public float length;
			public string eventMethod;
		}

		Dictionary<string, State> states = new Dictionary<string, State>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		State playing;
		float elapsed;

		/// <summary>Scene setup: a state with its length and the method its end event sends.</summary>
		public void AddState(string stateName, float length, string eventMethod)
		{
			states[stateName] = new State { length = length, eventMethod = eventMethod };
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			states.TryGetValue(stateName, out playing);
			elapsed = 0;
		}

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		internal void advance(float deltaTime)
		{
			if (playing == null || playing.eventMethod == null) return;
			elapsed += deltaTime;
			if (elapsed < playing.length) return;
			string method = playing.eventMethod;
			playing = null;
			gameObject.SendMessage(method);
		}
	}
}
