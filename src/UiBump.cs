using UnityEngine;

/// <summary>
/// A short scale bump on a UI object: it grows to bumpScale at once and eases back over duration.
/// </summary>
public class UiBump : MonoBehaviour {

	public float duration = 0.2f;
	public float bumpScale = 1.2f;

	protected float timer = 0;

	void Update() {
		if(timer <= 0) return;

		timer -= Time.deltaTime;
		transform.localScale = Vector3.one * Mathf.Lerp(1f, bumpScale, timer / duration);
	}

	public static void callBump(GameObject target) {
		UiBump bump = target.GetComponent<UiBump>();
		if(bump == null) bump = target.AddComponent<UiBump>();

		bump.timer = bump.duration;
	}
}
