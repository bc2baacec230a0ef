using System;
using DorviNor.Api;
using DorviNor.Api.AdSettings;

namespace DorviNor.Common
{
    ///
    /// Declares events and methods that will be surfaced through the generic banner view C# class.
    ///
    /// <p/> All Banner event handlers are executed on the main thread.
    ///
    public interface IBannerClient
    {
        /// <summary>
        /// Handlers receive EventArgs, while the demo handlers take no arguments or a string, so
        /// they are wired through separate event managers.
        /// </summary>
        event EventHandler<EventArgs> OnBannerLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnBannerFailedToLoad;
        event EventHandler<EventArgs> OnBannerExpanded;
        event EventHandler<EventArgs> OnBannerClicked;
        event EventHandler<EventArgs> OnBannerCollapsed;
        event EventHandler<EventArgs> OnLeaveApplication;
        void CreateBannerView(XmBannerType bannerType, AdPosition position);
        /// <summary>
        /// Overload that places the banner at a pixel offset instead of a preset position.
        /// </summary>
        void CreateBannerView(XmBannerType bannerType, int x, int y);
        void LoadAd(XmAdSettings adSettings);
        void DestroyBannerView();
    }
}
