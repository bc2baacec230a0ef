// Stand-in for the Unity engine's RectTransform: the Transform of a UI object.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
	}
}
