/*
 * Static analytics layer where each log_ method builds a list of name, value and optional type
 * parameters through createParameter, then sends one named event to FirebaseBridge. A few methods
 * also send a plain event to KochavaBridge. Some values are read at logging time from
 * StatsManager, MoneyManager or CheckInternet rather than passed in. The string constants hold the
 * same placement labels that the screens pass as literals when they show rewarded videos.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataTrackingBridge {

	public static bool request_buffer = true;

	public const string endGameAfterContinue = "endGameAfterContinue";
	public const string endGameContinueButton = "endGameContinueButton";
	public const string endGame3rdRound = "endGame3rdRound";
	public const string homeScreenGiftButton = "homeScreenGiftButton";
	public const string bottomBanner = "bottomBanner";

	/// <summary>
	/// Called from log_roundStart when StatsManager reports the first round ever; after sending to
	/// both services it notifies StatsManager that the first-round event went out.
	/// </summary>
	public static void log_firstRoundEver() {
		FirebaseBridge.logEvent("firstRound");
		KochavaBridge.logEvent("Game Starts");
		StatsManager.eventFirstRoundSent();
	}

	public static void log_roundStart() {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("totalAttemptCount", StatsManager.roundTotal.get()),
			createParameter("totalCurrentAttemptCount", StatsManager.roundTotalCurrent.get())
		};

		// For the first round the firstRound event is sent before roundStart, so both go out in
		// that order.
		if (StatsManager.isFirstRoundEver()) {
			log_firstRoundEver();
		}

		FirebaseBridge.logEventParameters("roundStart", par);
	}

	/// <summary>
	/// Parameters given a third argument carry a type tag such as "score" or "currency", and the
	/// others keep the empty default. currencyRemaining is read from MoneyManager at this moment
	/// rather than passed by the caller.
	/// </summary>
	public static void log_roundEnd(int score, float roundTime, int maxSnakeLength, int highestMultiplier,
	                                int currencyCollected) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("score", score, "score"),
			createParameter("totalAttemptCount", StatsManager.roundTotal.get()),
			createParameter("roundTime", roundTime),
			createParameter("maxSnakeLength", maxSnakeLength),
			createParameter("highestMultiplier", highestMultiplier),
			createParameter("currencyCollected", currencyCollected, "currency"),
			createParameter("currencyRemaining", MoneyManager.get().getMoneyRemaining(), "currency")
		};

		FirebaseBridge.logEventParameters("roundEnd", par);
	}

	public static void log_newHighScore(int score, float roundTime, float totalGameTimeSinceInstall, float totalGameTimeSinceLastHighScore, float totalGameCountSinceLastHighScore) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("score", score, "score"),
			createParameter("roundTime", roundTime),
			createParameter("totalGameTimeSinceInstall", totalGameTimeSinceInstall),
			createParameter("totalGameTimeSinceLastHighScore", totalGameTimeSinceLastHighScore),
			createParameter("totalGameCountSinceLastHighScore", totalGameCountSinceLastHighScore)
		};

		FirebaseBridge.logEventParameters("newHighScore", par);
	}

	public static void log_skinUnlocked(string skinId, int price, int totalUnlockedSkins, int currencyRemaining) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("skinId", skinId, "itemname"),
			createParameter("price", price, "price"),
			createParameter("totalUnlockedSkins", totalUnlockedSkins),
			createParameter("currencyRemaining", currencyRemaining, "currency")

		};

		FirebaseBridge.logEventParameters("skinUnlocked", par);
	}

	public static void log_skinSelected(string skinId) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("skinId", skinId, "itemname"),

		};

		FirebaseBridge.logEventParameters("skinSelected", par);
	}

	public static void log_challengeUnlocked(string challengeId, int price, int currencyRemaining) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("challengeId", challengeId, "itemname"),
			createParameter("price", price, "price"),
			createParameter("currencyRemaining", currencyRemaining, "currency")
		};

		FirebaseBridge.logEventParameters("challengeUnlocked", par);
	}

	/// <summary>
	/// Unlike challengeUnlocked and challengeEnd, challengeId is sent here without the "itemname"
	/// type tag.
	/// </summary>
	public static void log_challengeStart(string challengeId) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("challengeId", challengeId)
		};

		FirebaseBridge.logEventParameters("challengeStart", par);
	}

	public static void log_challengeEnd( string challengeId, int result, int successCount, int totalTriesCountSinceLastSuccess) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("challengeId", challengeId, "itemname"),
			createParameter("result", result),
			createParameter("successCount", successCount),
			createParameter("totalTriesCountSinceLastSuccess", totalTriesCountSinceLastSuccess),
		};

		FirebaseBridge.logEventParameters("challengeEnd", par);
	}

	/// <summary>
	/// The integer flag becomes a bool only when it equals 1, so 0, 2 or -1 all log false.
	/// </summary>
	public static void log_IAPStart(int available) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("availableToPurchase", available == 1 ? true : false),
		};

		FirebaseBridge.logEventParameters("IAPStart", par);
	}

	/// <summary>
	/// Firebase gets purchaseSuccess as true only for exactly 1, while Kochava records the purchase
	/// for any value above 0. For example, passing 2 logs IAPEnd with purchaseSuccess false and
	/// still sends a Kochava purchase with currency and sum.
	/// </summary>
	public static void log_IAPEnd(int purchaseSuccess, string currency, double sum, string failureReason = "") {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("purchaseSuccess", purchaseSuccess == 1 ? true : false),
			createParameter("failureReason", failureReason),
		};

		FirebaseBridge.logEventParameters("IAPEnd", par);
		if (purchaseSuccess > 0) {
			//> 0 to log also Android iap validation failure event ...
			KochavaBridge.logPurchaseEvent(currency, sum);
		}
	}

	/// <summary>
	/// isOnline is sampled synchronously from CheckInternet.hasInternet when the event is logged.
	/// </summary>
	public static void log_adExpectedRequest( string adType, string adLocation)
	{
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("adType", adType),
			createParameter("adLocation", adLocation),
			createParameter("isOnline", CheckInternet.hasInternet()),
		};

		FirebaseBridge.logEventParameters("adExpectedRequest", par);
	}

	/// <summary>
	/// The event name sent is "adRequest", not the method's name; success maps to true only when it
	/// equals 1.
	/// </summary>
	public static void log_adRequested(string adType, string adLocation, int success) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("adType", adType),
			createParameter("adLocation", adLocation),
			createParameter("success", success == 1 ? true : false),
		};

		FirebaseBridge.logEventParameters("adRequest", par);
	}

	/// <summary>
	/// This is the only ad event that is also sent to Kochava, as "Ad View".
	/// </summary>
	public static void log_adServed(string adType, string adLocation) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("adType", adType),
			createParameter("adLocation", adLocation),
		};

		FirebaseBridge.logEventParameters("adServed", par);
		KochavaBridge.logEvent("Ad View");
	}

	public static void log_adCompleted(string adType, string adLocation) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("adType", adType),
			createParameter("adLocation", adLocation),
		};

		FirebaseBridge.logEventParameters("adCompleted", par);
	}

	public static void log_adClick(string adType, string adLocation) {
		List<DataTrackingParameter> par = new List<DataTrackingParameter>() {
			createParameter("adType", adType),
			createParameter("adLocation", adLocation),
		};

		FirebaseBridge.logEventParameters("adClick", par);
	}

	/// <summary>
	/// Wraps one parameter in a DataTrackingParameter record. The value is typed as object so ints,
	/// floats, bools and strings fit in one list, and the type defaults to an empty string when no
	/// tag is given.
	/// </summary>
	public static DataTrackingParameter createParameter(string nm, object val, string ty = "") {
		DataTrackingParameter par = new DataTrackingParameter();
		par.name = nm;
		par.type = ty;
		par.value = val;

		return par;
	}
}
