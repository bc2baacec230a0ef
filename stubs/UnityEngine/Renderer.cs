// Stand-in for the Unity engine's Renderer: whether the object is drawn, and in which order.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public int sortingOrder { get; set; }
	}
}
