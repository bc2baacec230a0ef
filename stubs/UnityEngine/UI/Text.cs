// Stand-in for the Unity engine's UI Text.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = string.Empty;

		public Color color { get; set; } = Color.white;
	}
}
