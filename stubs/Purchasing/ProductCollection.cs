// Stand-in for the Unity IAP billing SDK's ProductCollection: the products the store knows.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class ProductCollection
	{
		readonly List<Product> all;

		internal ProductCollection(List<Product> all)
		{
			this.all = all;
		}

		public Product WithID(string id)
		{
			foreach (Product p in all) if (p.definition.id == id) return p;
			return null;
		}
	}
}
