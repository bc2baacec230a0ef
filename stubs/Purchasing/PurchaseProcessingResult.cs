// Stand-in for the Unity IAP billing SDK's PurchaseProcessingResult.
namespace UnityEngine.Purchasing
{
	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
	}
}
