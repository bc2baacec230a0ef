/*
 * Marital status choices; UNKNOWN is first, so it is the default value.
 */
namespace DorviNor.Api.AdSettings
{
	public enum XmMaritalStatus
	{
		UNKNOWN,
		MARRIED,
		UNMARRIED,
		DIVORCED,
		WIDOWED
	}
}
