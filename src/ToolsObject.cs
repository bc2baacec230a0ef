/*
 * Builds a root-first path ending in a slash, such as Root/Child/, and tests an object's runtime
 * type for exact equality, ignoring subclasses.
 */
using UnityEngine;
using System;

public static class ToolsObject
{	
	public const string newLine = "\n";

	public static string getObjectPath(Transform tr)
	{
		string path = string.Empty;
		while(tr != null)
		{
			path = tr.name + "/" + path;
			tr = tr.parent;
		}
		return path;
	}

	public static bool isTypeOf(this UnityEngine.Object obj, Type type)
	{
		return obj != null && obj.GetType() == type;
	}

}
