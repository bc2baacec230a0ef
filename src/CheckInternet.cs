using System;
using UnityEngine;

/// <summary>
/// Whether the device reaches the network, as it reports it.
/// </summary>
public class CheckInternet {

	public static bool hasInternet() {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static void checkInternet(Action<bool> onResult) {
		onResult(hasInternet());
	}
}
