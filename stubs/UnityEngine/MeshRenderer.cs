// Stand-in for the Unity engine's MeshRenderer: draws the object's mesh, such as a TextMesh.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
