// Stand-in for the Unity editor's Header attribute: an inspector heading, nothing at run time.
using System;

namespace UnityEngine
{
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
