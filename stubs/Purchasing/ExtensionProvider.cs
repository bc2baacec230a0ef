// Stand-in for the Unity IAP billing SDK's extension provider: only the Apple extensions exist.
namespace UnityEngine.Purchasing
{
	internal class ExtensionProvider : IExtensionProvider
	{
		public T GetExtension<T>()
		{
			object extension = new AppleExtensions();
			return extension is T ? (T)extension : default(T);
		}
	}
}
