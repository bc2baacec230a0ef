// Stand-in for the store plug-in's Stores namespace: the game only imports it, so this class just
// makes the namespace exist.
namespace Stores
{
	internal static class StoresNamespace
	{
	}
}
