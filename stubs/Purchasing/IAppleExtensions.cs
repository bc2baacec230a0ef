// Stand-in for the Unity IAP billing SDK's IAppleExtensions: restoring earlier purchases.
using System;

namespace UnityEngine.Purchasing
{
	public interface IAppleExtensions
	{
		void RestoreTransactions(Action<bool> callback);
	}
}
