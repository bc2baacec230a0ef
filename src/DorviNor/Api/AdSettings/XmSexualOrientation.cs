/*
 * Sexual orientation choices; UNKNOWN is first, so it is the default.
 */
namespace DorviNor.Api.AdSettings
{
	public enum XmSexualOrientation
	{
		UNKNOWN,
		STRAIGHT,
		BISEXUAL,
		HOMOSEXUAL
	}
}
