// Stand-in for the Unity IAP billing SDK's ProductType.
namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}
}
