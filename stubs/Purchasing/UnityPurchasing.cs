// Stand-in for the Unity IAP billing SDK's UnityPurchasing: the store answers initialisation on the
// next frame with every product added to the builder, none of them bought yet.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			List<Product> products = new List<Product>(builder.products);
			Host.NextFrame(() =>
			{
				Debug.Log("[iap] initialised with " + products.Count + " product(s)");
				listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
			});
		}
	}
}
