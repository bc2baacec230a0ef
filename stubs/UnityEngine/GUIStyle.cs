// Stand-in for the Unity engine's GUIStyle.
namespace UnityEngine
{
	public class GUIStyle
	{
		public TextAnchor alignment { get; set; }

		public int fontSize { get; set; }

		public GUIStyleState normal { get; } = new GUIStyleState();
	}
}
