// Stand-in for the JsonFx JSON writer: serialises through System.Text.Json.
using System.Text.Json;

namespace JsonFx.Json
{
	public static class JsonWriter
	{
		public static string Serialize(object value)
		{
			return JsonSerializer.Serialize(value);
		}
	}
}
