// Stand-in for the Unity IAP billing SDK's PurchaseFailureReason.
namespace UnityEngine.Purchasing
{
	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown
	}
}
