// Stand-in for the Kochava tracker SDK: keeps its configuration and prints each event it is sent.
using System.Globalization;
using UnityEngine;

namespace Kochava
{
	public static class Tracker
	{
		public static class Config
		{
			internal static DebugLogLevel logLevel;
			internal static string appGuid;
			internal static bool retrieveAttribution;
			internal static bool appLimitAdTracking;
			internal static string partnerName;

			public static void SetLogLevel(DebugLogLevel level)
			{
				logLevel = level;
			}

			public static void SetAppGuid(string appGuid)
			{
				Config.appGuid = appGuid;
			}

			public static void SetRetrieveAttribution(bool retrieve)
			{
				retrieveAttribution = retrieve;
			}

			public static void SetAppLimitAdTracking(bool limit)
			{
				appLimitAdTracking = limit;
			}

			public static void SetPartnerName(string partnerName)
			{
				Config.partnerName = partnerName;
			}
		}

		public static void Initialize()
		{
			Debug.Log("[kochava] initialise app " + Config.appGuid);
		}

		/// <summary>
		/// In this stub events only reach the Unity log; the real tracker sends them to the Kochava
		/// service.
		/// </summary>
		public static void SendEvent(string eventName)
		{
			Debug.Log("[kochava] event " + eventName);
		}

		public static void SendEvent(string eventName, string eventData)
		{
			Debug.Log("[kochava] event " + eventName + " " + eventData);
		}

		public static void SendEvent(Event kochavaEvent)
		{
			string line = "[kochava] event " + kochavaEvent.type;
			if (kochavaEvent.adPlacement != null) line += " adPlacement=" + kochavaEvent.adPlacement;
			if (kochavaEvent.adType != null) line += " adType=" + kochavaEvent.adType;
			if (kochavaEvent.price != 0) line += " price=" + kochavaEvent.price.ToString(CultureInfo.InvariantCulture);
			if (kochavaEvent.currency != null) line += " currency=" + kochavaEvent.currency;
			Debug.Log(line);
		}
	}
}
