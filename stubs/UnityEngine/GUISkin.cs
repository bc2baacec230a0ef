// Stand-in for the Unity engine's GUISkin: the styles the immediate-mode GUI draws with.
namespace UnityEngine
{
	public class GUISkin : ScriptableObject
	{
		public GUIStyle button { get; } = new GUIStyle();
	}
}
