// Stand-in for the Unity IAP billing SDK's ProductDefinition: the product's ids.
namespace UnityEngine.Purchasing
{
	public class ProductDefinition
	{
		public string id { get; }

		public string storeSpecificId { get; }

		internal ProductDefinition(string id, string storeSpecificId)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
		}
	}
}
