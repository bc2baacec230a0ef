// Stand-in for the Unity IAP billing SDK's PurchaseEventArgs: the product just paid for.
namespace UnityEngine.Purchasing
{
	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; }

		public PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}
	}
}
