// Stand-in for the Unity IAP billing SDK's Apple extensions: a restore finds nothing to restore and
// says so on the next frame.
using System;

namespace UnityEngine.Purchasing
{
	internal class AppleExtensions : IAppleExtensions
	{
		public void RestoreTransactions(Action<bool> callback)
		{
			Host.NextFrame(() =>
			{
				Debug.Log("[iap] restore: nothing to restore");
				callback(false);
			});
		}
	}
}
