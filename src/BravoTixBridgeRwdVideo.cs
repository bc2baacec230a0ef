/*
 * Connects a rewarded-video ad view to the shared bridge base class by subscribing to the static
 * events of RwdVideoViewEventManager and turning each one into a base-class call such as
 * event_loaded, event_play_fail or event_done. A request destroys any previous view and loads a
 * fresh one. A show plays only when that view reports it is loaded, and otherwise ends as a play
 * failure. The static rwdVideo_ready flag is cleared on each request, set by the loaded event and
 * cleared again by a load failure. setupViewManager makes sure an event manager component exists
 * so the events have a source.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using DorviNor.Api;

public class BravoTixBridgeRwdVideo : BravoTixBridgeObject
{
	/// <summary>
	/// The current view: null before the first request and after destroy, which makes isLoaded
	/// return false.
	/// </summary>
	private RwdVideoView rwdVideoView;

	/// <summary>
	/// Static, so the flag is shared by every instance and can be read without one.
	/// </summary>
	public static bool rwdVideo_ready = false;

	//-

	public BravoTixBridgeRwdVideo() : base() {
		fetchDebug("debug_rwdVideo");
	}

	//-

	protected override void xmed_setup_callbacks() {
		// Unique to RwdVideoView
		RwdVideoViewEventManager.OnRwdVideoLoaded += this.HandleRwdVideoLoaded;
		// The handlers are attached to static events, so they fire whenever the manager raises
		// them while this object stays subscribed.
		RwdVideoViewEventManager.OnRwdVideoFailedToLoad += this.HandleRwdVideoFailedToLoad;
		RwdVideoViewEventManager.OnRwdVideoOpened += this.HandleRwdVideoOpened;
		RwdVideoViewEventManager.OnRwdVideoStartedPlaying += this.HandleRwdVideoStartedPlaying;
		RwdVideoViewEventManager.OnRwdVideoFailedToPlay += this.HandleRwdVideoFailedToPlay;
		RwdVideoViewEventManager.OnRwdVideoClicked += this.HandleRwdVideoClicked;
		RwdVideoViewEventManager.OnRwdVideoComplete += this.HandleRwdVideoComplete;
		RwdVideoViewEventManager.OnRwdVideoClosed += this.HandleRwdVideoClosed;
		RwdVideoViewEventManager.OnRwdVideoLeftApplication += this.HandleRwdVideoLeftApplication;
		RwdVideoViewEventManager.OnRwdVideoExpiring += this.HandleRwdVideoExpiring;
	}

	/// <summary>
	/// Each request destroys the previous view and makes a fresh one, so only the latest view's state
	/// is reported.
	/// </summary>
	protected override void xmed_setup_request(string location) {
		base.xmed_setup_request(location);

		// Unique to RwdVideoView
		rwdVideo_ready = false;

		log ("[[RWDV-REQUEST]] RWDVIDEO Request");

		// Destroying first keeps at most one view per bridge object, and the new view replaces the
		// reference straight after.
		destroy();
		this.rwdVideoView = new RwdVideoView();
		this.rwdVideoView.LoadAd(null);
	}

	protected override void setupViewManager() {
		base.setupViewManager();
		RwdVideoViewEventManager r = GameObject.FindObjectOfType<RwdVideoViewEventManager>();
		// FindObjectOfType searches the whole scene, so a manager added elsewhere is reused and a
		// component is only added to managerCarry when none exists.
		if (r == null) { 
			managerCarry.AddComponent<RwdVideoViewEventManager>();
		}
	}

	/// <summary>
	/// When nothing is loaded the show is logged and ends as a play failure.
	/// </summary>
	protected override void xmed_setup_show(Action<bool> onDone = null) {
		base.xmed_setup_show(onDone);

		// Unique to RwdVideoView
		if ( isLoaded() ) {
			this.rwdVideoView.Show();
		} else {
			log ("[[RWDV-SHOW]] ShowRwdVideo() | Rwd Video is not ready yet");
			event_play_fail();
		}
	}

	//--

	public void HandleRwdVideoLoaded()
	{
		log ("[[RWDV-LOADED]] RWDVIDEO HandleRwdVideoLoaded event received");
		rwdVideo_ready = true;

		event_loaded();
	}

	public void HandleRwdVideoLeftApplication()
	{
		log ("[[RWDV-LEFTAPP]] HandleRwdVideoLeftApplication event received");
	}

	public void HandleRwdVideoClicked()
	{
		log ("[[RWDV-CLICK]] HandleRwdVideoClicked event received");

		xmed_clicked ();
	}

	public void HandleRwdVideoOpened()
	{
		log ("[[OPEN]] HandleRwdVideoOpened event received");
	}

	public void HandleRwdVideoStartedPlaying()
	{
		log ("[[STARTPLAY]] HandleRwdVideoStartedPlaying event received");
		if (debug != null) debug.setupEvent("play",0.75f).setColorGreen();
	}

	public void HandleRwdVideoFailedToLoad(string errorCode)
	{
		log ("[[RWDV-FAILLOAD]] HandleRwdVideoFailedToLoad event received with message: " + errorCode);
		rwdVideo_ready = false;

		event_loaded_fail(errorCode);
	}

	public void HandleRwdVideoFailedToPlay(string errorCode)
	{
		log ("[[RWDV-FAILPLAY]] HandleRwdVideoFailedToPlay event received");

		// The error code is not forwarded, so the base sees the same play failure as a show
		// attempted with nothing loaded.
		event_play_fail();
	}

	public void HandleRwdVideoComplete()
	{
		log ("[[RWDV-COMPLETE]] HandleRwdVideoComplete event received");

		event_complete();
	}

	public void HandleRwdVideoClosed()
	{
		log ("[[RWDV-CLOSED]] HandleRwdVideoClosed event received");

		event_done();
	}

	public void HandleRwdVideoExpiring()
	{
		log ("[[RWDV-EXPIRE]] HandleRwdVideoExpiring event received");

		// Expiry ends the cycle the same way a close does, through event_done.
		event_done();
	}

	//--

	override protected string getObjectName() { return "rewarded_video"; }

	//--

	public override void destroy() {
		if (rwdVideoView != null) {
			// Nulling the reference after Destroy makes a second destroy call do nothing.
			rwdVideoView.Destroy();
			rwdVideoView = null;
		}
	}

	//-

	public override bool isLoaded()
	{
		if ( rwdVideoView != null ) return rwdVideoView.IsLoaded();

		return false;
	}
}
