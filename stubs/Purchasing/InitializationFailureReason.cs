// Stand-in for the Unity IAP billing SDK's InitializationFailureReason.
namespace UnityEngine.Purchasing
{
	public enum InitializationFailureReason
	{
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown
	}
}
