// Stand-in for the Firebase Analytics SDK: prints each event with its parameters, and each screen.
using System.Text;
using UnityEngine;

namespace Firebase.Analytics
{
	public static class FirebaseAnalytics
	{
		public static string ParameterPrice { get { return "price"; } }

		public static string ParameterItemName { get { return "item_name"; } }

		public static string ParameterScore { get { return "score"; } }

		public static string ParameterCurrency { get { return "currency"; } }

		/// <summary>
		/// Only logs the event here; the real SDK sends it to Firebase.
		/// </summary>
		public static void LogEvent(string name, params Parameter[] parameters)
		{
			StringBuilder line = new StringBuilder("[firebase] event " + name);
			foreach (Parameter p in parameters) line.Append(" " + p.name + "=" + p.value);
			Debug.Log(line.ToString());
		}

		public static void SetCurrentScreen(string screenName, string screenClass)
		{
			Debug.Log("[firebase] screen " + screenName + " (" + screenClass + ")");
		}
	}
}
