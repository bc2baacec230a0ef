// Stand-in for the Unity engine's SpriteRenderer: draws a sprite tinted by a colour.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = Color.white;
	}
}
