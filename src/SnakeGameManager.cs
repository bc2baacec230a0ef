/*
 * Coordinates app startup and pause handling for the snake game through EngineManager events.
 * After loading ends it initialises tracking and stats and runs an internet check. A coroutine
 * then waits for in-app purchases to be ready, starts the ad bridge, shows the home screen and
 * finally hides the loading screen. Pausing shows the in-game pause window when the arena is live,
 * and the static banner helpers resize the play area around the ad banner.
 */
using UnityEngine;

public class SnakeGameManager : EngineObject
{
    public DataAtlasCommon atlasCommon;

    //-

    protected bool pauseState = false;

	//--

	protected override void build()
	{
		base.build();

		EngineManager.get().onLoadingDone += loadingDone;
		EngineManager.get().onPause += pause_event;
	}

    private System.Collections.IEnumerator OnApplicationPause(bool pauseStatus)
    {
        // Kept in a field so the internet-check callback can pass it on after the waits.
        pauseState = pauseStatus;

        //Wait until loading is done.
        while (EngineManager.isLoading())
        {
            // Waits frame by frame until loading ends, then one more frame before the check.
            yield return null;
        }

        yield return null;

        //Now pause
        CheckInternet.checkInternet(onCheckInternetDone);
    }

    private void onCheckInternetDone(bool internetState)
    {
        Debug.Log("SettingsManager::onCheckInternetDone ((ping)) -> connected to <b>internet ? " + internetState + "</b>");

        // The bridge is reopened before the pause state is passed to the engine.
        BravoTixBridge.get().reopen();

        EngineManager.callPause(pauseState);
    }

    protected void pause_event( bool pauseState )
    {
        // Only entering pause is handled; resuming does nothing here.
        if ( ! pauseState) return;

        //if pausing if and only if inside game, trigger pause win
        var screenIngame = (ScreensManager.get().getScreen("ingame") as ScreenIngame);

        if ( ArenaManager.get().isArenaStateLive() && screenIngame != null )
        {
            screenIngame.show_pause();
        }
    }

    protected void loadingDone() {

		KochavaBridge.init ();

		StatsManager.create();
		// create runs before setupAfterLoading.
		StatsManager.setupAfterLoading();

        CheckInternet.checkInternet(loadingCheckInternet);
	}

    protected void loadingCheckInternet(bool state)
    {
        StartCoroutine(processFakeWait());
    }

    private System.Collections.IEnumerator processFakeWait()
    {
		yield return null;

        BravoTixBridgeObject.xmedLog("((iap)) checking for iap to be ready ...");
        // Polls each frame until IapBridge.ready is set, so existing purchases and the no_ads flag
        // are known before the ad bridge starts.
        while (!IapBridge.ready) { yield return null; }
        yield return null;
        IapBridge iapBridge = GameObject.FindObjectOfType<IapBridge>();
        iapBridge.checkForExistingPurchase();
        BravoTixBridgeObject.xmedLog("((iap)) ... iap loaded ! , no ads ? " + IapBridge.no_ads );

        yield return null;
        BravoTixBridge xBridge = GameObject.FindObjectOfType<BravoTixBridge>();
        if (xBridge != null)
        {
            xBridge.initEngine();
            // initEngine runs first, then one second passes before startup.
            yield return new WaitForSeconds(1f);

            xBridge.startup();
        }

        yield return null;
        if (xBridge != null)
        {
            xBridge.reopen();
        }

        yield return null;
        ScreenObject.call_home();

        yield return null;

        yield return new WaitForSeconds(1f);
        // The loading screen stays up until every step above plus another second has finished.
        event_end_fake_wait();
	}

    protected void event_end_fake_wait()
    {
        ScreensManager.get().getScreen("loading").forceHide();

        SnakeGameManager.refreshAdsBanner();
    }

    //--

    public static void refreshAdsBanner() {

        ScreensManager F = ScreensManager.get();
        if (F != null)
        {
            ScreenObject loadingScreen = F.getScreen("loading");

            // A visible loading screen always applies the banner layout; otherwise a home screen
            // that exists but is hidden blocks it. With no ScreensManager the layout is applied.
            if (loadingScreen != null && loadingScreen.isVisible() )
            {
                applyRefreshBanner();
                return;
            }
            else
            {
                var home = ScreenHome.getHome();
                if (home != null && !home.isVisible() )
                {
                    Debug.Log("((ads)) onAdsUpdateEvent() | home is not visible, not updating banner visibility");
                    return;
                }
            }
        }

        applyRefreshBanner();
    }

    protected static void applyRefreshBanner()
    {
        bool has_banner = BravoTixBridgeBanner.banner_visible;

		// Returns while loading, so nothing changes until loading finishes.
		if ( EngineManager.isLoading() ) return;

        BravoTixBridgeObject.xmedLog("onAdsUpdateEvent() | <b>has ads Banner</b> ? " + has_banner);

        var gspace = GameSpace.get();
        // With a banner the bottom border is 1.5 and cellsCount.y is 13; without one the border is
        // 0 and cellsCount.y is 14.
        gspace.bottomBorder = has_banner ? 1.5f : 0;
        gspace.updateSize();

        ArenaSnakeManager.getInstance().cellsCount.y = has_banner ? 13 : 14;

        Canvas bd = EngineTools.getComponentInScene<Canvas>("canvas_border");
        if ( bd != null )
        {
            bd.enabled = has_banner;
        }
    }
}
