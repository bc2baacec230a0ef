// Stand-in for the Unity engine's Coroutine: an iterator stepped once a frame after Update; it
// waits a frame on null and the given game time on WaitForSeconds, and stops with its object.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		int steppedFrame;
		float resumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal void step(bool first = false)
		{
			if (done || !first && (steppedFrame == Time.frameCount || Time.time < resumeTime)) return;
			steppedFrame = Time.frameCount;
			try
			{
				if (!routine.MoveNext())
				{
					done = true;
					return;
				}
			}
			catch (Exception e)
			{
				done = true;
				Debug.LogException(e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeTime = wait != null ? Time.time + wait.seconds : 0;
		}
	}
}
