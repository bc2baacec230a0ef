// Stand-in for the Unity IAP billing SDK's IExtensionProvider: store-specific extensions by type.
namespace UnityEngine.Purchasing
{
	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}
}
