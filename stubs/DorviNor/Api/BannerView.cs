// Stand-in for the DorviNor ad SDK's banner view: it answers through the BannerViewEventManager.
using AssemblyCSharp;

namespace DorviNor.Api
{
	public class BannerView : AdView
	{
		public BannerView(XmBannerType adType, AdPosition position) : base(typeof(BannerViewEventManager), "Banner")
		{
		}
	}
}
