// Stand-in for the Unity engine's MonoBehaviour: a script whose lifecycle methods (Awake, OnEnable,
// Start, Update, LateUpdate, OnGUI, OnApplicationPause...) the engine finds by name and calls,
// and which runs coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			coroutines.Add(coroutine);
			coroutine.step(true);
			return coroutine;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines) if (c.routine == routine) c.done = true;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
