// Stand-in for the Unity engine's KeyCode: the keys the game reads.
namespace UnityEngine
{
	public enum KeyCode
	{
		B,
		M,
		P,
		T,
		Delete,
		Return,
		Escape
	}
}
