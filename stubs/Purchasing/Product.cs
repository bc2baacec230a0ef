// Stand-in for the Unity IAP billing SDK's Product: one product the store sells, with its receipt
// once paid.
namespace UnityEngine.Purchasing
{
	public class Product
	{
		public bool hasReceipt { get; internal set; }

		public bool availableToPurchase { get { return true; } }

		public ProductDefinition definition { get; }

		public ProductMetadata metadata { get; } = new ProductMetadata();

		internal Product(string id)
		{
			definition = new ProductDefinition(id, id);
		}
	}
}
