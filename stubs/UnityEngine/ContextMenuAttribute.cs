// Stand-in for the Unity editor's ContextMenu attribute: an inspector menu entry, nothing at run time.
using System;

namespace UnityEngine
{
	public class ContextMenuAttribute : Attribute
	{
		public ContextMenuAttribute(string itemName)
		{
		}
	}
}
