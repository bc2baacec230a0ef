/*
 * Destroys an object immediately if present, and reports whether any passed object reference is
 * null.
 */
using UnityEngine;

public static class ToolsObjects 
{
	public static void destroy(Object obj)
	{
		if(obj != null)
		{
			Object.DestroyImmediate(obj);
		}
	}

	public static bool isMissingRefs(params Object[] objects)
	{
		for(int i=0; i < objects.Length; i++) if(objects[i] == null) return true;
		return false;
	}
}
