using UnityEngine;

/// <summary>
/// The object's look: the sprite renderer of its symbol, child 0. A colour change keeps the alpha
/// the symbol has, so fades carry on across it.
/// </summary>
public class ModuleVisible : MonoBehaviour {

	public Transform getSymbol() {
		return transform.GetChild(0);
	}

	protected SpriteRenderer getRenderer() {
		return getSymbol().GetComponent<SpriteRenderer>();
	}

	public void show() {
		getRenderer().enabled = true;
	}

	public void hide() {
		getRenderer().enabled = false;
	}

	public bool isVisible() {
		return getRenderer().enabled;
	}

	public void setAlpha(float alpha) {
		Color c = getRenderer().color;
		c.a = alpha;
		getRenderer().color = c;
	}

	public void changeColor(Color color) {
		color.a = getRenderer().color.a;
		getRenderer().color = color;
	}

	public Color getColor() {
		return getRenderer().color;
	}

	public void setSprite(Sprite sprite) {
		getRenderer().sprite = sprite;
	}
}
