// Stand-in for the Unity engine's RuntimeInitializeOnLoadMethod attribute: the host calls the
// static methods it marks once the first scene is loaded.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Method)]
	public class RuntimeInitializeOnLoadMethodAttribute : Attribute
	{
	}
}
