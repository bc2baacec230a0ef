/*
 * Forwards game analytics to Firebase Analytics, lower-casing event ids and screen names first.
 * logEventParameters maps a few known parameter types to Firebase's standard names and passes the
 * others through. It adds a currency parameter when any entry has the type "currency".
 */
using UnityEngine;
using System.Collections.Generic;

public class FirebaseBridge
{
	public static void logEvent(string id)
	{
		id = id.ToLower();
		log("logEvent | <b>"+id+"</b>");
		Firebase.Analytics.FirebaseAnalytics.LogEvent(id);
	}

	public static void logEventParameters(string id, List<DataTrackingParameter> list)
	{
		id = id.ToLower();

		log("logEventParameters | <b>"+id+"</b>");

		bool currency = false;
		List<Firebase.Analytics.Parameter> paramList = new List<Firebase.Analytics.Parameter>();
		int cpt = 0;
		foreach( DataTrackingParameter info in list )
		{
			if( info.type == "currency" )
			{
				currency = true;
			}

			string type = string.Empty;

			// Known types map to Firebase constants and any other type is used as the parameter
			// name; an empty type falls back to info.name. Example: type "" with name "level"
			// gives parameter "level".
			switch( info.type )
			{
				case "price" : type = Firebase.Analytics.FirebaseAnalytics.ParameterPrice; break;
				case "itemname" : type = Firebase.Analytics.FirebaseAnalytics.ParameterItemName; break;
				case "score" : type = Firebase.Analytics.FirebaseAnalytics.ParameterScore; break;
				default : type = info.type; break;
			}

			paramList.Add(
				new Firebase.Analytics.Parameter(type.Length>0?type:info.name, info.value.ToString())
			);
			log("logEventParameters |    "+info.name+" => "+info.value.ToString() + " (type : "+type+")");
			cpt ++;
		}

		// Added once after the loop, however many currency entries there were.
		if( currency )
		{
			paramList.Add(
				new Firebase.Analytics.Parameter(Firebase.Analytics.FirebaseAnalytics.ParameterCurrency, "coin")
			);
		}

		log("logEventParameters | sending ...");

		Firebase.Analytics.FirebaseAnalytics.LogEvent(id, paramList.ToArray());
		log("logEventParameters | ... sent");
	}

	public static void logScreen( ScreenObject screen )
	{
		log("[logScreen] : "+screen.name+" , type : "+screen.GetType());
		// Screen name is lower-cased; the class name is passed as the screen class.
		Firebase.Analytics.FirebaseAnalytics.SetCurrentScreen(screen.name.ToLower(), screen.GetType().ToString());
	}

	public static void log(string str)
	{
		Debug.Log("<color=blue>#firebase#</color> "+str);
	}
}
