/*
 * Walks up from a transform through its parents and returns the first capsule collider, or any
 * collider, found on the way, or null if none is found.
 */
using UnityEngine;

public static class ToolsColliders 
{
	public static Collider fetchCapsuleColliderInParent(Transform tr)
	{
		CapsuleCollider obj = null;
		while(obj == null && tr != null)
		{
			obj = tr.GetComponent<CapsuleCollider>();
			if(obj == null) tr = tr.parent;
		} 
		return obj;
	}

	public static Collider fetchColliderInParent(Transform tr)
	{
		Collider obj = null;
		while(obj == null && tr != null)
		{
			obj = tr.GetComponent<Collider>();
			if(obj == null) tr = tr.parent;
		} 
		return obj;
	}
}
