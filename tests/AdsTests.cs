/*
 * Drives the rwdVideo and interstitial units through the bridge's show calls and checks three
 * things: what each callback receives, whether the bridge is still waiting to spawn ads, and what
 * the log records. The host is stepped frame by frame, so every wait is simulated time.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The ad units' request state machine as the bridge drives it against the ad SDK.
/// </summary>
public class AdsTests {

	[Fact]
	public void aShowAskedWhileARequestRunsPlaysOnceLoadedAndReportsCompletion() {
		GameRun.boot();
		bool? first = null;
		bool? second = null;
		BravoTixBridge.rwdVideo.show("first", done => first = done);
		while(first == null) Host.Frame();
		BravoTixBridge.rwdVideo.show("second", done => second = done);
		Assert.True(BravoTixBridge.isWaitingToSpawnAds());

		GameRun.run("wait 0.2");
		Assert.True(first);
		Assert.True(second);
		Assert.Contains("flag for show requested on load event", GameRun.log());
		Assert.False(BravoTixBridge.isWaitingToSpawnAds());
	}

	[Fact]
	public void aFailedRequestReportsFalseAndLoopsUntilTheNetworkIsBack() {
		GameRun.boot();
		GameRun.run("offline");
		BravoTixBridge.rwdVideo.show("played", null);
		GameRun.run("wait 0.1");
		// Split gives one more piece than there are matches, so two such counts differ by the
		// number of new requests; more than two in 0.2 offline seconds means the request keeps
		// being retried.
		int before = GameRun.log().Split("RWDVIDEO Request").Length;
		bool? solved = null;
		BravoTixBridge.rwdVideo.show("offline", done => solved = done);
		GameRun.run("wait 0.2");

		Assert.False(solved);
		Assert.False(BravoTixBridgeRwdVideo.rwdVideo_ready);
		Assert.True(GameRun.log().Split("RWDVIDEO Request").Length > before + 2);

		int opened = GameRun.log().Split("[[OPEN]]").Length;
		GameRun.run("online", "wait 0.2");
		Assert.True(BravoTixBridgeRwdVideo.rwdVideo_ready);
		// An unchanged OPEN count shows that the load after the network returns does not play the
		// show that already failed.
		Assert.Equal(opened, GameRun.log().Split("[[OPEN]]").Length);
	}

	[Fact]
	public void aShowWithNothingLoadedReportsFalseAndFreesTheButtons() {
		GameRun.fresh();
		DataTrackingBridge.request_buffer = false;
		GameScenes.register();
		Host.Boot("boot");
		Host.Run(4);
		bool? video = null;
		bool? interstitial = null;
		BravoTixBridge.rwdVideo.show("never requested", done => video = done);
		BravoTixBridge.interstitial.show("never requested", done => interstitial = done);

		// No frame runs between the show calls and these asserts, so both callbacks must have been
		// answered false within show itself.
		Assert.False(video);
		Assert.False(interstitial);
		Assert.False(BravoTixBridge.isWaitingToSpawnAds());
	}
}
