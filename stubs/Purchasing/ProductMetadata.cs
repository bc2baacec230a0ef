// Stand-in for the Unity IAP billing SDK's ProductMetadata: every product costs USD 0.99.
namespace UnityEngine.Purchasing
{
	public class ProductMetadata
	{
		public string isoCurrencyCode { get { return "USD"; } }

		public decimal localizedPrice { get { return 0.99m; } }
	}
}
