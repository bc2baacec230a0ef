// Stand-in for the DorviNor ad SDK's interstitial view: a loaded one is shown, then dismissed;
// showing an unloaded one does nothing. It answers through the InterstitialViewEventManager.
using AssemblyCSharp;

namespace DorviNor.Api
{
	public class InterstitialView : AdView
	{
		public InterstitialView() : base(typeof(InterstitialViewEventManager), "Interstitial")
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded) playThrough("Shown", "Dismissed");
		}
	}
}
