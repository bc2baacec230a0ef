/*
 * Wraps an ad SDK's banner, interstitial and a third unit type, BravoTixBridgeRwdVideo, behind one
 * scene component and per-format objects that share a request/show state machine. initEngine
 * initialises the SDK, and startup creates the three static unit objects once. reopen later waits
 * for the home screen, then re-requests the banner and, in buffer mode, the other two formats.
 * Each unit's request runs a coroutine that calls the format-specific xmed_setup_request and polls
 * until a load callback or a ten-second timeout sets requestDone. A show asked for while that
 * coroutine runs is deferred to its end. Otherwise show either plays the ad or goes straight to
 * the done path, which fires the caller's callback and may loop into a new request.
 */
using UnityEngine;
using System.Collections;
using DorviNor.Api;

/// <summary>
/// Scene object driving the BravoTix ad units; the three units are static and shared, so one
/// instance is created per app run.
/// </summary>
public class BravoTixBridge : ArenaObject
{
	/// <summary>
	/// Static, so every caller reaches the same units; startup fills them, and a non-null banner
	/// also marks that startup already ran.
	/// </summary>
	public static BravoTixBridgeBanner banner = null;
	public static BravoTixBridgeRwdVideo rwdVideo = null;
	public static BravoTixBridgeInterstitial interstitial = null;

	/// <summary>
	/// Set by show() for non-banner units and cleared in the done and fail paths;
	/// isWaitingToSpawnAds reports it to callers.
	/// </summary>
	public static bool waitingToSpawnAd = false;

	/// <summary>
	/// Handle of the running processUpdateRequests coroutine; while it is non-null, further reopen
	/// calls start nothing new.
	/// </summary>
	Coroutine coProcessRequest = null;

	// IDs are hard coded, you do not need to pass them along as parameters...
	string pubId ="1";
	string appId ="1";
	

	public static BravoTixBridge get()
	{
		// Looks the component up in the scene on each call instead of caching it; returns null
		// when none exists.
		return FindObjectOfType<BravoTixBridge>();
	}

	public void initEngine()
	{
		// Once ads have been bought away, the SDK is never initialised.
		if( IapBridge.no_ads )
		{
			BravoTixBridgeObject.xmedLog("iap bridge says no ads, killing xmed init process");
			return;
		}

		// we are calling a set of methods on the SDKBOX (as a Unity plugin) static object called “Api.BravoTix”
		// set up our IDs for production environment (i.e. when the game is released to the public)

		pubId = "YOUR_BRAVOTIX_PUBLISHER_ID";
		appId = "YOUR_BRAVOTIX_APP_ID";

		BravoTixBridgeObject.xmedLog("Bravotix init");
		DorviNor.Api.BravoTix.init(pubId, appId);
	}

	public void startup()
	{
		// ready to setup other stuff
		if( IapBridge.no_ads ){ return; }

		BravoTixBridgeObject.xmedLog("startup");

		// The constructors add handlers to static SDK events, so a second set of units would
		// register every handler again.
		if( banner != null )
		{
			BravoTixBridgeObject.xmedLog("startup AGAIN ? shouldn't happen !!");
			return;
		}

		// Each constructor registers its callbacks and makes sure the "[bravotix]" holder object
		// exists.
		banner = new BravoTixBridgeBanner();

		rwdVideo = new BravoTixBridgeRwdVideo();

		interstitial = new BravoTixBridgeInterstitial();
	}

	public void reopen()
	{
		// Does nothing before startup has created the units.
		if( banner == null ){ return; }

		BravoTixBridgeObject.xmedLog(" reopening apps ...");

		if( IapBridge.no_ads )
		{
			BravoTixBridgeObject.xmedLog(" ... iap says to remove ads");
			removeAds();
			return;
		}
		// Without internet the banner is torn down, but the method does not return, so the request
		// coroutine is still queued.
		if( !CheckInternet.hasInternet() )
		{
			BravoTixBridgeObject.xmedLog(" ... no internet removing ads");
			removeAds();			
		}

		if( coProcessRequest == null )
		{
			// The handle is kept so that reopen calls made during the wait are ignored.
			coProcessRequest = StartCoroutine( processUpdateRequests() );
		}
	}

	IEnumerator processUpdateRequests()
	{
		BravoTixBridgeObject.xmedLog("  ... waiting to go back to home menu before requesting ...");
		// Waits one frame before looking up the home screen.
		yield return null;

		ScreenHome home = ScreenHome.getHome();
		// With no home screen, requests start at once; otherwise the coroutine waits frame by
		// frame until the home screen is visible.
		if( home != null )
		{
			while( !home.isVisible() )
			{
				yield return null;
			}
		}

		BravoTixBridgeObject.xmedLog("  ... restarting requests !");

		
		
		// The banner is re-requested without a loaded check; its isLoaded always returns false.
		banner.request("bottomBanner");

		// The full-screen formats are refilled only in buffer mode and only when not already
		// holding a loaded ad; request also ignores a call while that unit's previous request is
		// still running.
		if( DataTrackingBridge.request_buffer )
		{
			if( !rwdVideo.isLoaded() ){ rwdVideo.request("buffer"); }
			if( !interstitial.isLoaded() ){ interstitial.request("buffer"); }
		}
		
		// Cleared last, so a reopen during the wait cannot start a second coroutine.
		coProcessRequest = null;
	}

	public static bool isWaitingToSpawnAds()
	{
		// With no_ads the flag is ignored, so callers are never told to wait.
		if( IapBridge.no_ads ){ return false; }

		if( waitingToSpawnAd )
		{
			Debug.LogWarning("((ads)) player pressed a button on screen but ads is waiting to show");
		}
		return waitingToSpawnAd;
	}

	public static void removeAds()
	{
		BravoTixBridgeObject.xmedLog("removeAds()");
		
		// Only the banner is destroyed; the other units are left as they are.
		if( banner != null ){ banner.destroy(); }
	}
}








// https://www.sdkbox.com/doc/unity/xmediaads/
public class BravoTixBridgeBanner : BravoTixBridgeObject
{
	/// <summary>
	/// Reset to false by each new request, by a failure, and by a load while no_ads is set; true
	/// only after a load while ads are allowed.
	/// </summary>
	public static bool banner_visible = false;

	/// <summary>
	/// Self-reference set by the first constructor. A later construction logs an error and skips
	/// this and fetchDebug, but the base constructor has already registered callbacks by then.
	/// </summary>
	public static BravoTixBridgeBanner banner = null;

	DorviNor.Api.BannerView bannerView;

	public BravoTixBridgeBanner() : base()
	{
		// Banners do not re-request after the done or fail path; processUpdateRequests requests
		// them instead.
		requestLoop = false;

		if( banner != null )
		{
			Debug.LogError("♫ Here we are, born to be king, princes of the universe ♫");
			return;
		}

		fetchDebug("debug_banner");
		BravoTixBridgeBanner.banner = this;
	}


	


	protected override void xmed_setup_callbacks ()
	{
		// These are static events, so each constructed instance adds its own handlers.
		AssemblyCSharp.BannerViewEventManager.OnBannerLoaded += HandleBannerLoaded;
		AssemblyCSharp.BannerViewEventManager.OnBannerFailedToLoad += HandleBannerFailedToLoad;
		AssemblyCSharp.BannerViewEventManager.OnBannerExpanded += HandleBannerExpanded;
		AssemblyCSharp.BannerViewEventManager.OnBannerClicked += HandleBannerClicked;
		AssemblyCSharp.BannerViewEventManager.OnBannerCollapsed += HandleBannerCollapsed;
		AssemblyCSharp.BannerViewEventManager.OnLeaveApplication += HandleBannerLeftApplication;
	}

	protected override void xmed_setup_request( string location)
	{
		base.xmed_setup_request(location);
		banner_visible = false;
		
		log("BANNER xmed_setup_request");
		// The view is reused across requests and rebuilt only when missing, for example after
		// destroy() has nulled it.
		if( bannerView == null )
		{
			bannerView = new DorviNor.Api.BannerView(DorviNor.Api.XmBannerType.BANNER, DorviNor.Api.AdPosition.Bottom);
		}
		bannerView.LoadAd(null);
	}

	protected override void setupViewManager()
	{
		base.setupViewManager();

		// One event manager component per type is shared across objects; it is added to the
		// "[bravotix]" holder only if absent.
		AssemblyCSharp.BannerViewEventManager vm = GameObject.FindObjectOfType<AssemblyCSharp.BannerViewEventManager>();
		if( vm == null )
		{
			managerCarry.AddComponent<AssemblyCSharp.BannerViewEventManager>();
		}
	}

	protected void HandleBannerLoaded()
	{
        log("[[LOADED]] BANNER HandleBannerLoaded event received");

        event_loaded();
        
	}

	protected void HandleBannerFailedToLoad( string errorCode)
	{
        log("[[ERROR]] BANNER HandleBannerFailedToLoad | CheckInternet.hasInternet ? "+CheckInternet.hasInternet()+" | message: "+errorCode);
		event_loaded_fail(errorCode);
	}

	protected override void event_loaded ()
	{
		base.event_loaded ();
		// A banner that finishes loading after no_ads was set is destroyed at once instead of
		// being left visible.
		if( IapBridge.no_ads )
		{
			log("banner loaded but no_ads is active");
			banner_visible = false;
			destroy();
		}
		else
		{
			banner_visible = true;
		}
		// Called on load and on failure so the game can react to the new banner_visible value.
		SnakeGameManager.refreshAdsBanner();
	}

	protected override void event_loaded_fail (string msg)
	{
		base.event_loaded_fail(msg);
		banner_visible = false;
		SnakeGameManager.refreshAdsBanner();
	}

	protected void HandleBannerExpanded()
	{
        log("[[EXPANDED]] BANNER  HandleBannerExpanded event received");
    }

	protected void HandleBannerClicked()
	{
        log("[[CLICKED]] BANNER  HandleBannerClicked event received");
        xmed_clicked();
    }

	protected void HandleBannerCollapsed()
	{
        log("[[COLLAPSED]] BANNER  HandleBannerCollapsed event received");
		// Reloads the same view after collapse without starting a request coroutine. The resulting
		// load reaches event_loaded with coInfo null: the base bookkeeping is skipped, but
		// banner_visible and the refresh still update.
		bannerView.LoadAd(null);
    }

	protected void HandleBannerLeftApplication()
	{
        log("[[LEFTAPP]] BANNER  HandleBannerLeftApplication event received");
    }
    
    protected override string getObjectName ()
    {
    	return "banner";
    }

    public override void destroy ()
    {
    	BravoTixBridgeObject.xmedLog("destroy() removing banner ...");

    	// Nulling the field makes the next xmed_setup_request build a fresh view.
    	if( bannerView != null )
    	{
    		bannerView.Destroy();
    		bannerView = null;
    	}
    }

    public override bool isLoaded ()
    {
    	// Banner load state is tracked through banner_visible instead.
    	return false;
    }
}


public class BravoTixBridgeInterstitial : BravoTixBridgeObject
{
	/// <summary>
	/// Follows the SDK callbacks: false on each new request and on failure, true on load.
	/// </summary>
	static public bool interstitial_ready = false;

    private InterstitialView interstitialView;

	public System.Action onSuccess;
    
	public BravoTixBridgeInterstitial() : base()
	{
		fetchDebug("debug_interstitial");
	}

	protected override void xmed_setup_callbacks ()
	{
        AssemblyCSharp.InterstitialViewEventManager.OnInterstitialLoaded += HandleInterstitialLoaded;
		AssemblyCSharp.InterstitialViewEventManager.OnInterstitialFailedToLoad += HandleInterstitialFailedToLoad;
		AssemblyCSharp.InterstitialViewEventManager.OnInterstitialShown += HandleInterstitialShown;
        AssemblyCSharp.InterstitialViewEventManager.OnInterstitialClicked += HandleInterstitialClicked;
        AssemblyCSharp.InterstitialViewEventManager.OnInterstitialDismissed += HandleInterstitialDismissed;
		AssemblyCSharp.InterstitialViewEventManager.OnInterstitialLeaveApplication += HandleInterstitialLeftApplication;
		AssemblyCSharp.InterstitialViewEventManager.OnInterstitialExpiring += HandleInterstitialExpiring;
	}

	protected override void xmed_setup_request( string location)
	{
		base.xmed_setup_request(location);
		
		log("INTERSTITIAL xmed_setup_request()");
		interstitial_ready = false;

        // A new view is created per request; the previous one is destroyed first.
        destroy();
        interstitialView = new InterstitialView();
		// The result arrives later through HandleInterstitialLoaded or
		// HandleInterstitialFailedToLoad.
		interstitialView.LoadAd( null);
	}

	protected override void setupViewManager()
	{
		base.setupViewManager();

		AssemblyCSharp.InterstitialViewEventManager vm = GameObject.FindObjectOfType<AssemblyCSharp.InterstitialViewEventManager>();
		if( vm == null )
		{
			managerCarry.AddComponent<AssemblyCSharp.InterstitialViewEventManager>();
		}
	}

	protected override void xmed_setup_show( System.Action<bool> onDone = null)
	{
		base.xmed_setup_show(onDone);

		log("INTERSTITIAL xmed_setup_show()");
        // If the ad is not loaded, nothing is shown and the show ends as a play failure.
        if (isLoaded())
        {
            // The outcome comes back through HandleInterstitialDismissed.
            interstitialView.Show();
        }
        else
        {
        	log("!interstitialView.IsLoaded() | not ready yet");
        	// Marks the cycle failed and runs the done path, so any waiting callback gets false.
        	event_play_fail();
        }
	}
    public void HandleInterstitialLoaded()
    {
        log("[[LOADED]] INTERSTITIAL HandleInterstitialLoaded event received");

		interstitial_ready = true;
        event_loaded();
    }

    public void HandleInterstitialFailedToLoad(string errorCode)
	{
		
        log("[[FAILLOAD]] INTERSTITIAL HandleInterstitialFailedToLoad event received with message: " + errorCode);

        interstitial_ready = false;
		event_loaded_fail(errorCode);
	}

    

    public void HandleInterstitialShown()
    {
        log("[[SHOW]] INTERSTITIAL HandleInterstitialShown event received");
    }

    public void HandleInterstitialClicked()
    {
        log("[[CLICK]] INTERSTITIAL HandleInterstitialClicked event received");
        xmed_clicked();
    }
    

    public void HandleInterstitialLeftApplication()
    {
        log("[[LEFTAPP]] INTERSTITIAL HandleInterstitialLeftApplication event received");
    }

	public void HandleInterstitialExpiring()
	{
		log("[[EXPIRE]] INTERSTITIAL HandleInterstitialExpiring event received");
	}

    public void HandleInterstitialDismissed()
    {
        log("[[DISMISS]] INTERSTITIAL HandleInterstitialDismissed event received");

		// Dismissal counts as completion: adCompleted is set before the done path, so the callback
		// receives true unless the request had failed.
		event_complete();
		event_done();
    }

    protected override string getObjectName ()
    {
    	return "interstitial";
    }

    public override void destroy ()
    {
    	if( interstitialView != null )
    	{
    		// Also called before each new request, so only one view is alive at a time.
    		interstitialView.Destroy();
    		interstitialView = null;
    	}
    }

    public override bool isLoaded ()
    {
    	if( interstitialView != null )
    	{
    		return interstitialView.IsLoaded();
    	}
    	return false;
    }
}


/// <summary>
/// Holds the request/show state for one ad unit; subclasses supply the SDK calls through the
/// abstract and virtual hooks.
/// </summary>
public abstract class BravoTixBridgeObject
{
	/// <summary>
	/// Handle of the running processWait coroutine. While it is non-null, request ignores new
	/// calls, show defers, and the load events record results.
	/// </summary>
	CoroutineInfo coInfo = null;

	protected bool requestFailed = false;
	protected bool adCompleted = false;

	/// <summary>
	/// Number of requests issued, shown in logs as "x" plus the count and on the debug panel.
	/// </summary>
	int countCall = 0;
	/// <summary>
	/// Starts true, so a show before any request takes the ready path. Example: a new interstitial
	/// gets show() with coInfo null and requestFailed false, calls xmed_setup_show, finds nothing
	/// loaded, and ends in event_play_fail.
	/// </summary>
	bool requestDone = true;

	/// <summary>
	/// Set when show arrives during a request; processWait consumes it when the request ends.
	/// </summary>
	bool adShowRequested = false;
	/// <summary>
	/// Whether the done and fail paths start a new request in buffer mode.
	/// </summary>
	protected bool requestLoop = true;

	/// <summary>
	/// Multicast delegate built from show and xmed_setup_show. It is invoked once with the result
	/// and then cleared, so each caller is notified once per cycle.
	/// </summary>
	System.Action<bool> onAdSolved;

	string location = string.Empty;

	protected GameObject managerCarry = null;

	protected UiAdsDebugInfo debug = null;

	public BravoTixBridgeObject()
	{
		// These virtual calls run before the subclass constructor body, so overrides see subclass
		// fields only with their initialisers.
		xmed_setup_callbacks();
		setupViewManager();
		log("created");
	
	}

	protected void fetchDebug(string nm)
	{
		debug = EngineTools.getComponentInScene<UiAdsDebugInfo>(nm);
		if( debug != null )
		{
			debug.setupEvent("init", 0.05f).setColorGreen();
		}
	}


	public void request( string adLocation)
	{
		if( IapBridge.no_ads ){ return; }
		this.location = adLocation;

		// A call made during a running request only updates location for tracking; the running
		// request keeps the location it was launched with.
		if( coInfo != null )
		{
			// ads in coroutine, not done yet !
			log(this.GetType()+" request already running");
			return ;
		}

		coInfo = CoroutineManager.launch( processWait( adLocation));
	}

	protected virtual void xmed_setup_request( string location)
	{
		if( IapBridge.no_ads )
		{
			xmedLog("no ads but request ?");
			return;
		}
		log("request ! location : "+location);
		DataTrackingBridge.log_adExpectedRequest( getObjectName(), location);
		countCall ++;

		
		if( debug != null )
		{
			debug.setupStartup( countCall);
		}
	}

	protected virtual void setupViewManager()
	{
		// One shared holder per scene; it is created on first use and found by name afterwards.
		managerCarry = GameObject.Find("[bravotix]");
		
		if( managerCarry == null )
		{
			managerCarry = new GameObject("[bravotix]");
		}
	}

	protected System.Collections.IEnumerator processWait( string location)
	{
		yield return null;

		// Flags are reset one frame after launch, before the SDK call, so the previous cycle's
		// results cannot end this wait.
		adCompleted = false;
		requestDone = false;
		requestFailed = false;

		xmed_setup_request( location);

		float time = Time.time;
		float delta = 0;
		// In seconds, measured against Time.time.
		float timeout = 10;

		if( debug != null )
		{
			debug.setupEvent("requested", 0.25f).setColorOrange();
		}

		// Polls every frame. After 10 s, event_loaded_fail records a timeout, which sets
		// requestDone and ends the loop. Example: a request made at Time.time 3.0 with no callback
		// fails at 13.0, and a later SDK callback then finds coInfo null and is only logged.
		do
		{
			yield return null;

			delta = Time.time - time;
			if( delta >= timeout )
			{
				log("processWait, requestDone (failed ? "+requestFailed+" , elapsed time : "+(Time.time - time) +")");
				event_loaded_fail("game internal #timeout#");

			}
		}while( !requestDone );

		yield return null;

		// Cleared before the hooks below, because the fail path can call request through
		// loopRequest, and request would reject it while coInfo is set.
		coInfo = null;
		// A failure takes precedence over a pending show: the fail path resolves the waiting
		// callback with false.
		if( requestFailed )
		{
			// failed, going to end
			log("request failed, calling failed process setup end");
			adShowRequested = false;
			xmed_setup_fail();
		}
		else if( adShowRequested)
		{
			log("someone asked to show ad during request");
			adShowRequested = false;
			xmed_setup_show( null);
		}

		log("got to end of coroutine");
	}



	public void show(string location, System.Action<bool> onSolved = null)
	{
		if( IapBridge.no_ads ){ return ; }
		this.location = location;

		// Only full-screen formats set the global wait flag.
		if( getObjectName() != "banner" )
		{
			BravoTixBridge.waitingToSpawnAd = true;	
		}

		log("show() "+coInfo);
		// Callbacks from repeated shows accumulate and are all invoked on the next resolution.
		if( onSolved != null ){ onAdSolved += onSolved; }

		if( coInfo != null )
		{
			// ads in coroutine, not done yet !
			log("asked to show but request coroutine is running, flag for show requested on load event");
			adShowRequested = true;
			return;
		}

		if( !requestDone )
		{
			Debug.LogError("wat ?");
			return;
		}

		// A request already known to have failed resolves through the done path, whose loop may
		// start a new request.
		if( requestFailed )
		{
			log("request set as failed, going straight to done");
			xmed_setup_done();

		}else
		{
			log("request success, showing ad");
			xmed_setup_show();
		}
	}

	protected virtual void event_loaded()
	{
		// Events arriving outside a request, such as late ones after a timeout, are only logged
		// and change no state.
		if( coInfo == null )
		{
			xmedLog("request "+getObjectName()+" event_loaded but coroutine is already done ?");
			
			return;
		}
		if( debug != null )
		{
			debug.setupEvent("event_loaded", 0.5f).setColorGreen();
		}

		requestFailed = false;
		requestDone = true;
		
		// The third argument is 1 here and 0 on the failure paths.
		DataTrackingBridge.log_adRequested( getObjectName(), location, 1);
	}

	protected virtual void event_loaded_fail(string msg)
	{
		if( coInfo == null )
		{
			xmedLog("request "+getObjectName()+" event_loaded_fail but coroutine is already done ?");
			return;
		}
		if( debug != null )
		{
			debug.setupEvent("event_loaded_fail\n"+msg, 1.0f).setColorRed();
		}
		Debug.LogWarning("WARNING | event_loaded_fail | msg : "+msg);

		requestFailed = true;
		requestDone = true;

		DataTrackingBridge.log_adRequested( getObjectName(), location, 0);
	}

	protected void event_play_fail()
	{
		// Used when show finds nothing to play; the cycle ends as failed without waiting for any
		// SDK event.
		requestDone = true;
		requestFailed = true;
		adCompleted = false;

		DataTrackingBridge.log_adRequested( getObjectName(), location, 0);

		if( debug != null )
		{
			debug.setupEvent("event_play_fail", 1.0f).setColorRed();
		}

		xmed_setup_done();
	}

	
	protected virtual void xmed_setup_show( System.Action<bool> onDone = null)
	{
		// Adds the callback from a deferred or direct show to any already queued by show().
		if( onDone != null ) { onAdSolved += onDone; }
		
		DataTrackingBridge.log_adServed( getObjectName(), location);

	}

	protected void event_done()
	{
		xmed_setup_done();
	}

	protected void event_complete()
	{
		if( debug != null )
		{
			debug.setupEvent("event_complete", 1.0f).setColorGreen();
		}
		
		// Read by xmed_setup_done, which fires the callback with true only when this is set and
		// the request did not fail.
		adCompleted = true;

		DataTrackingBridge.log_adCompleted( getObjectName(), location);
	}

	protected virtual void xmed_clicked()
	{
		DataTrackingBridge.log_adClick( getObjectName(), location);
	}
	protected virtual void xmed_setup_fail()
	{
		// Because requestFailed is set here, the callback below always receives false.
		requestFailed = true;
		adCompleted = false;

		if( getObjectName() != "banner" )
		{
			BravoTixBridge.waitingToSpawnAd = false;	
		}

		if( onAdSolved != null )
		{
			onAdSolved( !requestFailed && adCompleted);
			onAdSolved = null;
		}

		// failed : no matter what, redo request (unless we cancelled the request)
		loopRequest();
	}
	protected virtual void xmed_setup_done()
	{
		xmedLog("xmed_setup_done() requestFailed ? "+requestFailed+" , adCompleted ? "+adCompleted);

		// Only the debug panel's colour and label depend on the outcome branch.
		if( requestFailed )
		{
			
			if( debug != null )
			{
				debug.setupEvent("done requestFailed", 1.0f).setColorRed();
			}
		}
		else if( !adCompleted )
		{
			if( debug != null )
			{
				debug.setupEvent("done !adCompleted", 1.0f).setColorGreen();
			}
		}else
		{
			if( debug != null )
			{
				debug.setupEvent("done success", 1.0f);
			}
		}

		if( getObjectName() != "banner" )
		{
			BravoTixBridge.waitingToSpawnAd = false;	
		}

		if( onAdSolved != null )
		{
			// The callback receives true only when the request succeeded and the ad completed.
			onAdSolved( !requestFailed && adCompleted);
			onAdSolved = null;
		}

		loopRequest();
	}

	protected void loopRequest()
	{
		if( IapBridge.no_ads ){ return; }

		// Reloads only in buffer mode and only for units whose requestLoop is on, which rules out
		// the banner; an empty location marks these automatic requests.
		if( DataTrackingBridge.request_buffer && requestLoop )
		{
			if( debug != null )
			{
				debug.setupEvent("done, loop", 1.0f).setColorGreen();
			}
			
			// either media played ok or media bugged : restart
			request( string.Empty);
		}
	}

	protected void log(string msg)
	{
		// Each line is prefixed with time since level load, concrete type and request count.
		xmedLog(Time.timeSinceLevelLoad+" | "+GetType()+" | x"+countCall+" | msg : "+msg);
	}
	
	public static void xmedLog( string msg)
	{
		Debug.Log("#BRAVOTIX# #ads# "+msg);
	}

	

	/// <summary>
	/// Subclasses register their SDK event handlers here, called from the base constructor.
	/// </summary>
	protected abstract void xmed_setup_callbacks();
	/// <summary>
	/// Name used in tracking calls; the value "banner" also switches off the global wait flag.
	/// </summary>
	protected abstract string getObjectName();
	public abstract void destroy();
	public abstract bool isLoaded();
}
