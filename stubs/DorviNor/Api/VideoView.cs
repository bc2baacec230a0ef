// Stand-in for the DorviNor ad SDK's video view: a loaded video plays to the end; an unloaded one
// fails to play. It answers through the VideoViewEventManager.
using AssemblyCSharp;

namespace DorviNor.Api
{
	public class VideoView : AdView
	{
		public VideoView() : base(typeof(VideoViewEventManager), "Video")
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
