// Stand-in for the Unity engine's Sprite: a named blank placeholder for the game's art.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}
}
