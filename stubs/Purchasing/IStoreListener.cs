// Stand-in for the Unity IAP billing SDK's IStoreListener: what the game implements to hear the store.
namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);

		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}
}
