// Stand-in for the DorviNor ad SDK's rewarded video event manager: the scene component whose static
// events carry the rewarded video's answers.
using System;

#pragma warning disable 0067 // raised by AdEventManager through reflection

namespace DorviNor.Api
{
	public class RwdVideoViewEventManager : AdEventManager
	{
		public static event Action OnRwdVideoLoaded;
		public static event Action<string> OnRwdVideoFailedToLoad;
		public static event Action OnRwdVideoOpened;
		public static event Action OnRwdVideoStartedPlaying;
		public static event Action<string> OnRwdVideoFailedToPlay;
		public static event Action OnRwdVideoClicked;
		public static event Action OnRwdVideoComplete;
		public static event Action OnRwdVideoClosed;
		public static event Action OnRwdVideoLeftApplication;
		public static event Action OnRwdVideoExpiring;
	}
}
