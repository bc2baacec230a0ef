// Stand-in for the Unity editor's CreateAssetMenu attribute: an editor menu entry, nothing at run time.
using System;

namespace UnityEngine
{
	public class CreateAssetMenuAttribute : Attribute
	{
		public string menuName;
		public int order;
	}
}
