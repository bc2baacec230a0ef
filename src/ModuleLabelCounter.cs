using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A count shown as a whole number on the object's Text or TextMesh. countClampLimit (min, max)
/// clamps the count where it is set; countRandomRange (min, max) gives whole random values.
/// </summary>
public class ModuleLabelCounter : MonoBehaviour {

	public Vector2 countClampLimit;
	public Vector2 countRandomRange;

	protected float count = 0;

	public void show() {
		setLabelVisibility(true);
	}

	public void hide() {
		setLabelVisibility(false);
	}

	public void setMin() {
		setCount(countClampLimit.x);
	}

	public void setCount(float newCount) {
		if(countClampLimit != Vector2.zero) newCount = Mathf.Clamp(newCount, countClampLimit.x, countClampLimit.y);
		count = newCount;

		string label = getIntCount().ToString();
		Text text = GetComponent<Text>();
		if(text != null) text.text = label;
		TextMesh mesh = GetComponent<TextMesh>();
		if(mesh != null) mesh.text = label;
	}

	public void addToCount(float step) {
		setCount(count + step);
	}

	public float getCount() {
		return count;
	}

	public int getIntCount() {
		return Mathf.FloorToInt(count);
	}

	public bool isAtMax() {
		return count >= countClampLimit.y;
	}

	public bool isEmpty() {
		return count <= 0;
	}

	public void assignRandomValueByLimits() {
		setCount(Random.Range((int)countRandomRange.x, (int)countRandomRange.y + 1));
	}

	protected void setLabelVisibility(bool flag) {
		Text text = GetComponent<Text>();
		if(text != null) text.enabled = flag;
		MeshRenderer mesh = GetComponent<MeshRenderer>();
		if(mesh != null) mesh.enabled = flag;
	}
}
