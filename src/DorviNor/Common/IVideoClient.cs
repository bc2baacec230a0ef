/*
 * Contract for a platform video client with the same create, load with ad settings, poll IsLoaded,
 * show and destroy members as the interstitial client. Its ten events add playback start, play
 * failure, completion and closing, and both failure events carry AdFailedToLoadEventArgs.
 */
using System;

using DorviNor.Api;
using DorviNor.Api.AdSettings;

namespace DorviNor.Common
{
    public interface IVideoClient
    {
		event EventHandler<EventArgs> OnVideoLoaded;
		event EventHandler<AdFailedToLoadEventArgs> OnVideoFailedToLoad;
		event EventHandler<EventArgs> OnVideoOpened;
		event EventHandler<EventArgs> OnVideoStartedPlaying;
		event EventHandler<AdFailedToLoadEventArgs> OnVideoFailedToPlay;
		event EventHandler<EventArgs> OnVideoClicked;
		event EventHandler<EventArgs> OnVideoComplete;
		event EventHandler<EventArgs> OnVideoClosed;
		event EventHandler<EventArgs> OnVideoLeftApplication;
		event EventHandler<EventArgs> OnVideoExpiring;

        void CreateVideoView();
		void LoadAd(XmAdSettings adSettings);
		bool IsLoaded();
		void ShowVideoView();
		void DestroyVideoView();
    }
}
