/*
 * Strips a transform of its children, sprite renderers and colliders at once, and climbs the
 * parent chain to find the nearest mesh or sprite renderer.
 */
using UnityEngine;
using UnityEngine.UI;

public static class ToolsComponent 
{
	public static void cleanTransform(Transform tr)
	{
		if(tr == null) return;
		Debug.Log("cleaning " + tr.name);
		while(tr.childCount > 0)
		{
			// Always takes index 0 because DestroyImmediate removes the child at once and the rest
			// shift down, so childCount drops to zero.
			Object.DestroyImmediate(tr.GetChild(0).gameObject);
		}
		SpriteRenderer[] sr = tr.GetComponents<SpriteRenderer>();
		foreach(SpriteRenderer obj in sr) Object.DestroyImmediate(obj);
		Collider[] colliders = tr.GetComponents<Collider>();
		foreach(Collider obj in colliders) Object.DestroyImmediate(obj);
	}

	public static MeshRenderer fetchMeshRendererInParent(Transform tr)
	{
		MeshRenderer obj = null;
		while(obj == null && tr != null)
		{
			obj = tr.GetComponent<MeshRenderer>();
			if(obj == null) tr = tr.parent;
		} 
		return obj;
	}

	public static SpriteRenderer fetchSpriteRendererInParent(Transform tr)
	{
		SpriteRenderer obj = null;
		while(obj == null && tr != null)
		{
			obj = tr.GetComponent<SpriteRenderer>();
			if(obj == null) tr = tr.parent;
		} 
		return obj;
	}
}
