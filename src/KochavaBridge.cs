/*
 * Static wrapper that configures and feeds the Kochava tracker. init sets the log level, app GUID,
 * attribution request, ad-tracking limit and partner name, then calls Tracker.Initialize. The
 * other methods send lower-cased custom events, JSON-serialised parameter dictionaries, ad views
 * and purchases.
 */
using UnityEngine;
using System.Collections.Generic;
using Kochava;
using JsonFx.Json;


public class KochavaBridge
{
	protected static string kochavaPartnerName = string.Empty;
	protected static string platformAppGUID = "YOUR_KOCHAVA_APP_GUID";

	protected static bool requestAttributionCallback = false;
	protected static bool appAdLimitTracking = false;

	public static void init()
	{
		log("init");
	
		// The GUID is assigned again here before configuration.
		platformAppGUID = "YOUR_KOCHAVA_APP_GUID";
		Tracker.Config.SetLogLevel(DebugLogLevel.info);
		Tracker.Config.SetAppGuid(platformAppGUID);
		Tracker.Config.SetRetrieveAttribution(requestAttributionCallback);
		Tracker.Config.SetAppLimitAdTracking(appAdLimitTracking);
		Tracker.Config.SetPartnerName(kochavaPartnerName);
		Tracker.Initialize();
	}


	public static void logEvent(string id)
	{
		id = id.ToLower();
		log("logEvent | <b>"+id+"</b>");
		Tracker.SendEvent(id);
	}

	public static void logEventParameters(string id, Dictionary<string, object> list)
	{
		id = id.ToLower();
		log("logEventParameters | <b>"+id+"</b>");
		// The whole dictionary is sent as one JSON string.
		string json_str = JsonWriter.Serialize(list);
		Tracker.SendEvent(id, json_str);
	}

	// https://support.kochava.com/ad-revenue-analytics/ad-revenue-instrumentation/

	public static void logAdView( string type, string location)
	{
		// Uses Kochava's typed ad-view event, filling the placement and ad type fields.
		Kochava.Event ev = new Kochava.Event(Kochava.EventType.AdView);
		ev.adPlacement = location;
		ev.adType = type;

		Tracker.SendEvent(ev);
	}

	public static void logPurchaseEvent( string currency, double sum)
	{
		Kochava.Event ev = new Kochava.Event(Kochava.EventType.Purchase);
		ev.price = sum;
		ev.currency = currency;

		Tracker.SendEvent(ev);
	}

	public static void log(string str)
	{
		Debug.Log("<color=blue>[[KOCHAVA]]</color> "+str);
	}
}
