// Stand-in for the Unity engine's TextMesh: text in the world, drawn by the object's MeshRenderer.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text { get; set; } = string.Empty;
	}
}
