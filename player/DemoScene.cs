using AssemblyCSharp;
using DorviNor.Api;

/// <summary>
/// The ad SDK's test screen: the demo script and the four ad event managers.
/// </summary>
public static class DemoScene {

	public static void build() {
		SceneKit.add<DorviNorDemoScript>("demo", null);
		SceneKit.node("[bravotix]", null, typeof(BannerViewEventManager), typeof(InterstitialViewEventManager), typeof(VideoViewEventManager), typeof(RwdVideoViewEventManager));
	}
}
