/*
 * Contract for a platform interstitial client, covering creating the view, loading it with ad
 * settings, polling IsLoaded, showing it and destroying it. Seven events report loading, load
 * failure, display, clicks, dismissal, leaving the app and expiry.
 */
using System;

using DorviNor.Api;
using DorviNor.Api.AdSettings;

namespace DorviNor.Common
{
    public interface IInterstitialClient
    {
		event EventHandler<EventArgs> OnInterstitialLoaded;
		event EventHandler<AdFailedToLoadEventArgs> OnInterstitialFailedToLoad;
		event EventHandler<EventArgs> OnInterstitialShown;
		event EventHandler<EventArgs> OnInterstitialClicked;
		event EventHandler<EventArgs> OnInterstitialDismissed;
		event EventHandler<EventArgs> OnInterstitialLeaveApplication;
		event EventHandler<EventArgs> OnInterstitialExpiring;

        void CreateInterstitialView();
		void LoadAd(XmAdSettings adSettings);
		bool IsLoaded();
		void ShowInterstitialView();
		void DestroyInterstitialView();
    }
}
