// Stand-in for the Unity engine's UI Image.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = Color.white;

		public float fillAmount { get; set; } = 1;
	}
}
