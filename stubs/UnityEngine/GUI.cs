// Stand-in for the Unity engine's immediate-mode GUI: rects from the top left of the screen; a
// button is pressed when a touch ends inside it that frame; what was drawn is kept for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		internal static List<string> drawn = new List<string>();

		public static GUISkin skin { get; } = ScriptableObject.CreateInstance<GUISkin>();

		/// <summary>What OnGUI drew in the last frame, a line each.</summary>
		public static string[] shown { get { return drawn.ToArray(); } }

		public static void Label(Rect position, string text)
		{
			drawn.Add("label \"" + text + "\"");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add("button \"" + text.Replace("\n", " ") + "\" at " + (int)(position.x + position.width / 2) + " " + (int)(Screen.height - position.y - position.height / 2));
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch t = Input.GetTouch(i);
				Vector2 p = new Vector2(t.position.x, Screen.height - t.position.y);
				if (t.phase == TouchPhase.Ended && position.Contains(p)) return true;
			}
			return false;
		}
	}
}
