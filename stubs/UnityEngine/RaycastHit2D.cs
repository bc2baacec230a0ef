// Stand-in for the Unity engine's RaycastHit2D: what a touch hit; the game passes it on unread.
namespace UnityEngine
{
	public struct RaycastHit2D
	{
	}
}
