// Stand-in for the Unity IAP billing SDK's store controller: a purchase is answered on the next
// frame, unpaid (payment declined) unless a test has made the store answer paid.
namespace UnityEngine.Purchasing
{
	public class StoreController : IStoreController
	{
		/// <summary>Only a test's own call sets this; the store answers unpaid.</summary>
		public static bool answerPaid { get; set; }

		readonly IStoreListener listener;

		public ProductCollection products { get; }

		internal StoreController(IStoreListener listener, ProductCollection products)
		{
			this.listener = listener;
			this.products = products;
		}

		public void InitiatePurchase(Product product)
		{
			bool paid = answerPaid;
			Host.NextFrame(() =>
			{
				if (paid)
				{
					product.hasReceipt = true;
					Debug.Log("[iap] purchase " + product.definition.id + " paid");
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				}
				else
				{
					Debug.Log("[iap] purchase " + product.definition.id + " failed: " + PurchaseFailureReason.PaymentDeclined);
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			});
		}
	}
}
