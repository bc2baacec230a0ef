using System;
using DorviNor.Api;
using DorviNor.Api.AdSettings;

namespace DorviNor.Common
{
    /// <summary>
    /// Declares events and methods of an interface which needs to be
    /// implemented by the generic rewarded video ad C# class,
    /// to expose the rewarded video ad object's methods and events.
    /// <p/>
    /// All the rewarded video ad event handlers are executed on the main
    /// thread.
    /// </summary>
    public interface IRwdVideoClient
    {
		event EventHandler<EventArgs> OnRwdVideoLoaded;
		/// <summary>
		/// Both load and play failures use the failed-to-load argument type for the error.
		/// </summary>
		event EventHandler<AdFailedToLoadEventArgs> OnRwdVideoFailedToLoad;
		event EventHandler<EventArgs> OnRwdVideoOpened;
		event EventHandler<EventArgs> OnRwdVideoStartedPlaying;
		event EventHandler<AdFailedToLoadEventArgs> OnRwdVideoFailedToPlay;
		event EventHandler<EventArgs> OnRwdVideoClicked;
		event EventHandler<EventArgs> OnRwdVideoComplete;
		event EventHandler<EventArgs> OnRwdVideoClosed;
		event EventHandler<EventArgs> OnRwdVideoLeftApplication;
		event EventHandler<EventArgs> OnRwdVideoExpiring;
        /// <summary>
        /// Creates the Rewarded video.
        /// </summary>
        void CreateRwdVideoView();

        /// <summary>
        /// Loads the rewarded video with the specified ad settings.
        /// </summary>
        /// <param name="adSettings">
        /// The ad settings for the request.
        /// </param>
        void LoadAd(XmAdSettings adSettings);
		/// <summary>
		/// Callers check this before ShowRwdVideoView, as the demo does, because showing an
		/// unloaded ad is not guarded here.
		/// </summary>
		bool IsLoaded();
		void ShowRwdVideoView();
		/// <summary>
		/// Releases the native view; after this, a new view must be created before loading again.
		/// </summary>
		void DestroyRwdVideoView();
    }
}
