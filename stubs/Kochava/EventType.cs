// Stand-in for the Kochava tracker SDK's standard event types.
namespace Kochava
{
	public enum EventType
	{
		AdView,
		Purchase
	}
}
