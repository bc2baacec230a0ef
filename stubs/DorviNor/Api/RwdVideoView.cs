// Stand-in for the DorviNor ad SDK's rewarded video view: a loaded video plays to the end; an
// unloaded one fails to play. It answers through the RwdVideoViewEventManager.
namespace DorviNor.Api
{
	public class RwdVideoView : AdView
	{
		public RwdVideoView() : base(typeof(RwdVideoViewEventManager), "RwdVideo")
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded) playThrough("Opened", "StartedPlaying", "Complete", "Closed");
			else answer("FailedToPlay", "not loaded");
		}
	}
}
