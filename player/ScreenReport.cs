/*
 * Produces a text dump of what the screen shows so a run can be checked from the console. lines()
 * first takes every shown canvas and walks its children recursively with describe. It then
 * collects enabled sprites and rendered text meshes with their world positions, sorting that part
 * so its order is stable. It ends with the main camera's background and the strings in GUI.shown.
 * isShown is the shared visibility test, path and hex format object paths and colours, and print
 * wraps lines() between start and end markers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the device's screen shows, as text: the visible canvases with their buttons, texts and
/// images, the arena's sprites and labels with their positions, and the immediate-mode GUI.
/// </summary>
public static class ScreenReport {

	/// <summary>
	/// Shown: active, inside at least one canvas, every canvas above it enabled, its own image or
	/// text too.
	/// </summary>
	public static bool isShown(Transform tr) {
		// An inactive object, or an inactive ancestor, fails the test at once.
		if(!tr.gameObject.activeInHierarchy) return false;

		Image image = tr.GetComponent<Image>();
		Text text = tr.GetComponent<Text>();
		// && binds tighter than ||, so either a disabled Image or a disabled Text hides the
		// object; having neither component does not.
		if(image != null && !image.enabled || text != null && !text.enabled) return false;

		bool inCanvas = false;
		// Walks from the object itself up to the root. Any disabled Canvas on the way hides it,
		// and with no Canvas at all the object counts as not shown even when active.
		for(Transform p = tr; p != null; p = p.parent) {
			Canvas canvas = p.GetComponent<Canvas>();
			if(canvas == null) continue;
			if(!canvas.enabled) return false;
			inCanvas = true;
		}
		return inCanvas;
	}

	public static List<string> lines() {
		List<string> lines = new List<string>();

		// Canvases come in FindObjectsOfType order and are not sorted. A canvas nested in another
		// still gets its own canvas line here, because describe skips nested canvases.
		foreach(Canvas canvas in UnityEngine.Object.FindObjectsOfType<Canvas>()) {
			if(!isShown(canvas.transform)) continue;
			lines.Add("canvas " + path(canvas.transform));
			describe(canvas.transform, lines);
		}

		List<string> arena = new List<string>();
		foreach(SpriteRenderer sprite in UnityEngine.Object.FindObjectsOfType<SpriteRenderer>()) {
			if(!sprite.enabled) continue;
			// Positions are cast to Vector2, dropping z; a renderer with no sprite prints -.
			arena.Add("sprite " + path(sprite.transform) + " " + (sprite.sprite != null ? sprite.sprite.name : "-") + " at " + ((Vector2)sprite.transform.position) + " " + hex(sprite.color));
		}
		foreach(TextMesh label in UnityEngine.Object.FindObjectsOfType<TextMesh>()) {
			MeshRenderer mesh = label.GetComponent<MeshRenderer>();
			// A TextMesh without an enabled MeshRenderer is left out.
			if(mesh != null && mesh.enabled) arena.Add("label " + path(label.transform) + " \"" + label.text + "\" at " + ((Vector2)label.transform.position));
		}
		// Ordinal sorting makes the arena part independent of object order and of culture.
		arena.Sort(StringComparer.Ordinal);
		lines.AddRange(arena);

		if(Camera.main != null) lines.Add("camera background " + hex(Camera.main.backgroundColor));
		foreach(string drawn in GUI.shown) lines.Add("gui " + drawn);
		return lines;
	}

	public static void print() {
		Console.Out.WriteLine("== screen ==");
		foreach(string line in lines()) Console.Out.WriteLine(line);
		Console.Out.WriteLine("== end of screen ==");
	}

	static void describe(Transform parent, List<string> lines) {
		for(int i = 0; i < parent.childCount; i++) {
			Transform tr = parent.GetChild(i);
			if(!tr.gameObject.activeSelf || tr.GetComponent<Canvas>() != null) continue;

			Button button = tr.GetComponent<Button>();
			Text text = tr.GetComponent<Text>();
			Image image = tr.GetComponent<Image>();
			// A button is listed only when isShown passes, marked (locked) when not interactable;
			// an Image on the same object is then not listed again.
			if(button != null && isShown(tr)) lines.Add("  button " + path(tr) + (button.interactable ? string.Empty : " (locked)"));
			else if(image != null && image.enabled) lines.Add("  image " + path(tr) + " " + (image.sprite != null ? image.sprite.name : "-") + (image.color.a < 1 ? " " + hex(image.color) : string.Empty));
			// Rich-text tags are stripped, so <b>12</b> prints as 12.
			if(text != null && text.enabled) lines.Add("  text " + path(tr) + " \"" + Regex.Replace(text.text, "<[^>]*>", string.Empty) + "\"");

			// Children of a hidden button are skipped; children of any other object are always
			// described.
			if(button == null || isShown(tr)) describe(tr, lines);
		}
	}

	static string path(Transform tr) {
		// Drops any trailing slash from the path ToolsObject returns.
		return ToolsObject.getObjectPath(tr).TrimEnd('/');
	}

	static string hex(Color c) {
		// Each channel is scaled to 0..255, rounded half to even and written as two lowercase hex
		// digits. For example, r 1, g 0.5, b 0 gives #ff8000, since 127.5 rounds to 128.
		string rgb = "#" + ((int)Math.Round(c.r * 255)).ToString("x2") + ((int)Math.Round(c.g * 255)).ToString("x2") + ((int)Math.Round(c.b * 255)).ToString("x2");
		// Opaque colours print only the hex. With alpha 0.5 the result is #ff8000 alpha 0.50,
		// formatted in invariant culture so the decimal mark is always a point.
		return c.a < 1 ? rgb + " alpha " + c.a.ToString("0.00", CultureInfo.InvariantCulture) : rgb;
	}
}
