// Stand-in for the Kochava tracker SDK's standard event: a type and the fields the game sets.
namespace Kochava
{
	public class Event
	{
		public string adPlacement;
		public string adType;
		public double price;
		public string currency;

		internal EventType type { get; }

		public Event(EventType type)
		{
			this.type = type;
		}
	}
}
