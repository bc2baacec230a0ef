// Stand-in for the Unity engine's Input: the keys released and the touches the start set. A key is
// up for one frame; a finger stays down until released, and its Ended phase lasts one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static List<Touch> touchList = new List<Touch>();

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		public static int touchCount { get { return touchList.Count; } }

		public static Touch GetTouch(int index)
		{
			return touchList[index];
		}

		internal static void touchDown(int fingerId, Vector2 position)
		{
			int i = touchList.FindIndex(t => t.fingerId == fingerId);
			if (i < 0) touchList.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
			else touchList[i] = new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Moved };
		}

		internal static void touchUp(int fingerId)
		{
			int i = touchList.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0) touchList[i] = new Touch { fingerId = fingerId, position = touchList[i].position, phase = TouchPhase.Ended };
		}

		internal static void endFrame()
		{
			keysUp.Clear();
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touchList.Count; i++)
			{
				Touch t = touchList[i];
				t.phase = TouchPhase.Stationary;
				touchList[i] = t;
			}
		}
	}
}
