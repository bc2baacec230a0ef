// Stand-in for the DorviNor ad SDK's video event manager: the scene component whose static events
// carry the video's answers.
using System;
using DorviNor.Api;

#pragma warning disable 0067 // raised by AdEventManager through reflection

namespace AssemblyCSharp
{
	public class VideoViewEventManager : AdEventManager
	{
		public static event Action OnVideoLoaded;
		public static event Action<string> OnVideoFailedToLoad;
		public static event Action OnVideoOpened;
		public static event Action OnVideoStartedPlaying;
		public static event Action<string> OnVideoFailedToPlay;
		public static event Action OnVideoClicked;
		public static event Action OnVideoComplete;
		public static event Action OnVideoClosed;
		public static event Action OnVideoLeftApplication;
		public static event Action OnVideoExpiring;
	}
}
