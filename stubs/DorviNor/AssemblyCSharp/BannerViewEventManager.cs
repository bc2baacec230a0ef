// Stand-in for the DorviNor ad SDK's banner event manager: the scene component whose static events
// carry the banner's answers.
using System;
using DorviNor.Api;

#pragma warning disable 0067 // raised by AdEventManager through reflection

namespace AssemblyCSharp
{
	public class BannerViewEventManager : AdEventManager
	{
		public static event Action OnBannerLoaded;
		public static event Action<string> OnBannerFailedToLoad;
		public static event Action OnBannerExpanded;
		public static event Action OnBannerClicked;
		public static event Action OnBannerCollapsed;
		public static event Action OnLeaveApplication;
	}
}
