using UnityEngine;

/// <summary>
/// The play space: the main camera's view in world units, less the bottom border a banner takes.
/// </summary>
public class GameSpace : MonoBehaviour {

	public float bottomBorder = 0;
	public Rect offsetSpace;

	public void updateSize() {
		Camera cam = Camera.main;
		float height = cam.orthographicSize * 2f;
		float width = height * Screen.width / Screen.height;
		Vector3 center = cam.transform.position;

		offsetSpace = new Rect(center.x - width * 0.5f, center.y - height * 0.5f + bottomBorder, width, height - bottomBorder);
	}

	public static GameSpace get() {
		return FindObjectOfType<GameSpace>();
	}
}
