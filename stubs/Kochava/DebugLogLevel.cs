// Stand-in for the Kochava tracker SDK's log levels.
namespace Kochava
{
	public enum DebugLogLevel
	{
		info
	}
}
