// Stand-in for the Unity engine's Canvas: a UI layer, drawn while enabled.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}
}
