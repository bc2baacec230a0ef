// Stand-in for the DorviNor ad SDK's entry point: init marks the SDK initialised; ads load only after it.
using UnityEngine;

namespace DorviNor.Api
{
	public static class BravoTix
	{
		internal static bool initialised;

		public static void init(string pubId, string appId)
		{
			initialised = true;
			Debug.Log("[dorvinor] init pub " + pubId + " app " + appId);
		}
	}
}
