namespace DorviNor.Api.AdSettings
{
	/**
 * XmGender constants for Gender.
 */
	public enum XmGender
	{
		/// <summary>
		/// The demo sends MALE as sample targeting data.
		/// </summary>
		MALE,
		FEMALE,
		OTHER
	}
}
