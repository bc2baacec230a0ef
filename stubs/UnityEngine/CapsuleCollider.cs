// Stand-in for the Unity engine's CapsuleCollider.
namespace UnityEngine
{
	public class CapsuleCollider : Collider
	{
	}
}
