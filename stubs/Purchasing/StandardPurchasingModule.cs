// Stand-in for the Unity IAP billing SDK's StandardPurchasingModule: the one store module.
namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return instance;
		}
	}
}
