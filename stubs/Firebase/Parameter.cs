// Stand-in for the Firebase Analytics SDK's Parameter: one name and value of an event.
namespace Firebase.Analytics
{
	public class Parameter
	{
		public string name { get; }

		public string value { get; }

		public Parameter(string parameterName, string parameterValue)
		{
			name = parameterName;
			value = parameterValue;
		}
	}
}
