// Stand-in for the Unity engine's UI Button: a click calls its onClick listeners.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;

		public UnityEvent onClick { get; } = new UnityEvent();
	}
}
