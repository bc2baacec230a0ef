// Stand-in for the Unity engine's Camera: an orthographic camera filling the screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 10;

		public Color backgroundColor { get; set; }

		public static Camera main
		{
			get
			{
				// Takes the first enabled camera, tagged or not; Unity requires the MainCamera
				// tag.
				foreach (Camera c in FindObjectsOfType<Camera>()) if (c.enabled) return c;
				return null;
			}
		}

		float pixelsPerUnit { get { return Screen.height / (orthographicSize * 2); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position;
			return new Vector3(Screen.width / 2f + offset.x * pixelsPerUnit, Screen.height / 2f + offset.y * pixelsPerUnit, 0);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 world = transform.position;
			return new Vector3(world.x + (position.x - Screen.width / 2f) / pixelsPerUnit, world.y + (position.y - Screen.height / 2f) / pixelsPerUnit, 0);
		}
	}
}
