using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the engine's editor would save in a scene, written as code: objects with their components,
/// UI canvases, texts, images and buttons wired to the game's methods.
/// </summary>
public static class SceneKit {

	public static GameObject node(string name, Transform parent, params Type[] components) {
		GameObject go = new GameObject(name, components);
		if(parent != null) go.transform.SetParent(parent);
		return go;
	}

	public static T add<T>(string name, Transform parent) where T : Component {
		return node(name, parent, typeof(T)).GetComponent<T>();
	}

	public static Canvas canvas(string name, Transform parent, bool shown = false) {
		Canvas canvas = add<Canvas>(name, parent);
		canvas.enabled = shown;
		return canvas;
	}

	public static Text text(string name, Transform parent, string value = "") {
		Text text = add<Text>(name, parent);
		text.text = value;
		return text;
	}

	public static Image image(string name, Transform parent, Sprite sprite = null) {
		Image image = add<Image>(name, parent);
		image.sprite = sprite;
		return image;
	}

	/// <summary>
	/// A counter label: a Text that a ModuleLabelCounter writes.
	/// </summary>
	public static ModuleLabelCounter counter(string name, Transform parent) {
		return node(name, parent, typeof(Text), typeof(ModuleLabelCounter)).GetComponent<ModuleLabelCounter>();
	}

	public static Button button(string name, Transform parent, UnityAction action, string label = null) {
		GameObject go = node(name, parent, typeof(Image), typeof(Button));
		if(action != null) go.GetComponent<Button>().onClick.AddListener(action);
		if(label != null) text("label", go.transform, label);
		return go.GetComponent<Button>();
	}

	/// <summary>
	/// An arena object's look: the symbol sprite (child 0, hidden until shown) and, when asked, a
	/// world label counter.
	/// </summary>
	public static void visual(GameObject go, Sprite sprite, bool withLabel) {
		go.AddComponent<ModuleVisible>();
		SpriteRenderer symbol = add<SpriteRenderer>("symbol", go.transform);
		symbol.sprite = sprite;
		symbol.enabled = false;
		if(!withLabel) return;

		GameObject label = node("label", go.transform, typeof(TextMesh), typeof(MeshRenderer), typeof(ModuleLabelCounter));
		label.GetComponent<MeshRenderer>().enabled = false;
	}

	public static Sprite sprite(string name) {
		return new Sprite(name);
	}

	public static Color rgb(int hex) {
		return new Color(((hex >> 16) & 255) / 255f, ((hex >> 8) & 255) / 255f, (hex & 255) / 255f);
	}
}
