// Stand-in for the Unity IAP billing SDK's ConfigurationBuilder: the products to ask the store for.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public void AddProduct(string id, ProductType type)
		{
			products.Add(new Product(id));
		}
	}
}
