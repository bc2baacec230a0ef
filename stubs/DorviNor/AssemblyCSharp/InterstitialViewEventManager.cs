// Stand-in for the DorviNor ad SDK's interstitial event manager: the scene component whose static
// events carry the interstitial's answers.
using System;
using DorviNor.Api;

#pragma warning disable 0067 // raised by AdEventManager through reflection

namespace AssemblyCSharp
{
	public class InterstitialViewEventManager : AdEventManager
	{
		public static event Action OnInterstitialLoaded;
		public static event Action<string> OnInterstitialFailedToLoad;
		public static event Action OnInterstitialShown;
		public static event Action OnInterstitialClicked;
		public static event Action OnInterstitialDismissed;
		public static event Action OnInterstitialLeaveApplication;
		public static event Action OnInterstitialExpiring;
	}
}
