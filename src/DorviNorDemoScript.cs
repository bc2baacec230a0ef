/*
 * Drives a test screen for the ad SDK. OnGUI draws a frame-rate readout, nine buttons and a status
 * line on each call, and the buttons run private helpers that call BravoTix.init, create banner,
 * interstitial, video and rewarded video views, load them with no ad settings, and show them once
 * loaded. Results come back through static event managers that OnEnable subscribes to and
 * OnDisable unsubscribes from. The handlers log each event, the four Loaded handlers write their
 * own method name into the shared static message that OnGUI draws, and the rewarded video handlers
 * also flip the active flag of a GameObject made in Start.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AssemblyCSharp;
using DorviNor.Api;
using DorviNor.Api.AdSettings;

public class DorviNorDemoScript : MonoBehaviour
{
	/// <summary>
	/// There is one reference per ad format. Each Request helper overwrites its field, so Show and
	/// Destroy act only on the most recently requested view.
	/// </summary>
	private BannerView bannerView;
	private InterstitialView interstitialView;
	private VideoView videoView;
	private RwdVideoView rwdVideoView;

	/// <summary>
	/// The field is static, so every instance of this script shares it, and it can be set through
	/// OutputMessage without an instance. OnGUI draws whatever it holds, and it starts empty.
	/// </summary>
	static string outputMessage = string.Empty;
	/// <summary>
	/// Smoothed seconds per frame, maintained by Update and turned into the fps readout in OnGUI.
	/// </summary>
	float deltaTime = 0.0f;
	/// <summary>
	/// Created in Start. The rewarded video handlers toggle its active flag, so each such event
	/// shows up as a change in its active state.
	/// </summary>
	private GameObject testObject;

	/// <summary>
	/// Write-only access to the shared status text for code outside this class.
	/// </summary>
	public static string OutputMessage
	{
		set{ outputMessage = value;}
	}

	// Use this for initialization
	public void Start ()
	{
		//New GameObject() returns a new class of the game object that can be used to reference and modify it.
		testObject = new GameObject("Cool GameObject made from Code");
	}

	// Update is called once per frame
	public void Update ()
	{
		// Exponential moving average: each frame moves the value 10% of the way toward the latest
		// frame time. Starting from 0 at a steady 0.016 s, the first frame gives 0.0016 s (a
		// readout of about 625 fps). The value then settles toward 0.016 s (about 62 fps), so one
		// slow frame only nudges the readout.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	/// <summary>
	/// Immediate-mode GUI: Unity may call this several times per frame, and every control is
	/// rebuilt from the current screen size on each call, so the layout follows resolution changes.
	/// GUI.Button returns true only on the call that handles the click, and that is when its helper
	/// runs.
	/// </summary>
	public void OnGUI ()
	{
		GUIStyle debugStyle = new GUIStyle ();
		// The label covers the whole screen anchored lower right, so the fps text sits in the
		// bottom-right corner. Its font is 6% of the screen height, for example 115 px on a
		// 1920-pixel-tall screen.
		Rect debugRect = new Rect (0, 0, Screen.width, Screen.height);
		debugStyle.alignment = TextAnchor.LowerRight;
		debugStyle.fontSize = (int)(Screen.height * 0.06);
		debugStyle.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
		// Inverse of the smoothed frame time; the format "{0:0.}" prints it with no decimals.
		float fps = 1.0f / deltaTime;
		string text = string.Format ("{0:0.} fps", fps);
		GUI.Label (debugRect, text, debugStyle);

		// Button text and size scale with the screen. On a 1080x1920 portrait screen the font is
		// 37, each button is 378x288 px, the left column starts at x=108 and the right at x=594,
		// leaving a 108 px gap between them.
		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		float buttonWidth = 0.35f * Screen.width;
		float buttonHeight = 0.15f * Screen.height;
		float maleColumOne = 0.1f * Screen.width;
		float maleColumTwo = 0.55f * Screen.width;

		// Rows start at 5%, 22.5%, 40%, 57.5% and 75% of the height. Since buttons are 15% tall,
		// each row leaves a 2.5% gap before the next.
		Rect initBravoTixRect = new Rect (maleColumOne, 0.05f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (initBravoTixRect, "Init BravoTix")) {
			InitBravoTix ();
		}

		Rect requestBannerRect = new Rect (maleColumOne, 0.225f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (requestBannerRect, "Request\nBanner")) {
			RequestBanner();
		}

		Rect destroyBannerRect = new Rect (maleColumTwo, 0.225f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (destroyBannerRect, "Destroy\nBanner")) {
			// Guards against pressing Destroy before any banner has been requested.
			if (bannerView != null)
			{
				bannerView.Destroy();
			}
		}

		Rect requestInterstitialRect = new Rect (maleColumOne, 0.4f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (requestInterstitialRect, "Request\nInterstitial")) {
			RequestInterstitial();
		}

		Rect showInterstitialRect = new Rect (maleColumTwo, 0.4f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (showInterstitialRect, "Show\nInterstitial")) {
			ShowInterstitial();
		}

		Rect requestVideoRect = new Rect (maleColumOne, 0.575f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (requestVideoRect, "Request\nVideo")) {
			RequestVideo();
		}

		Rect showVideoRect = new Rect (maleColumTwo, 0.575f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (showVideoRect, "Show\nVideo")) {
			ShowVideo();
		}

		Rect requestRwdVideoRect = new Rect (maleColumOne, 0.75f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (requestRwdVideoRect, "Request\nRwdVideo")) {
			RequestRwdVideo();
		}

		Rect showRwdVideoRect = new Rect (maleColumTwo, 0.75f * Screen.height, buttonWidth, buttonHeight);
		if (GUI.Button (showRwdVideoRect, "Show\nRwdVideo")) {
			ShowRwdVideo();
		}

		// Status line below the last row, 5% of the height tall. It shows the shared
		// outputMessage, which stays empty until a Loaded handler or the setter writes it.
		Rect displayMessageRect = new Rect (maleColumOne, 0.925f * Screen.height, buttonWidth, 0.05f * Screen.height);
		GUI.Label (displayMessageRect, outputMessage);
	}

	/// <summary>
	/// Builds an XmAdSettings filled with fixed sample targeting values: location, test mode and
	/// devices, age, birth date, gender, marital status, orientation, area code, education, income,
	/// language and keywords. The Request helpers in this class pass null instead.
	/// </summary>
	private XmAdSettings CreateDummyAdSettings()
	{
		XmAdSettings adSettings = new XmAdSettings ();
		//Set Location
		adSettings.setLocation (10.0, 10.0, 1.0);

		//Set Testing
		adSettings.setTesting(true);
		adSettings.setTestDevices (new string[] { "DAD9789E42346C1D0543F0BC1D58A5FF" });

		//Set Age
		adSettings.setAge(25);

		//Set DOB
		adSettings.setDateOfBirth (10, 10, 1990);

		//Set Gender
		adSettings.setGender(XmGender.MALE);

		//Set Marital Status Unmarried
		adSettings.setMartialStatus(XmMaritalStatus.UNMARRIED);

		//Set XmSexualOrientation
		adSettings.setSexualOrientation(XmSexualOrientation.STRAIGHT);

		//Set areaCode
		adSettings.setAreaCode ("411045");

		//Set education
		adSettings.setEducation ("B.Tech");

		//Set income
		adSettings.setIncome (1000);

		//Set language
		adSettings.setLanguage ("Hindi");

		//Set keyWords
		adSettings.setKeyWords ("cricket, football, and some other things");

		return adSettings;
	}

	/// <summary>
	/// Logs both ids and passes them unchanged to BravoTix.init.
	/// </summary>
	private void InitBravoTix()
	{
		string pubId = "YOUR_PUBLISHER_ID";
		string appId = "YOUR_APP_ID";
		Debug.Log("init :: pubId:" + pubId + ", appId:" + appId);
		BravoTix.init(pubId, appId);
	}

	/// <summary>
	/// Each press makes a new 320x50 bottom banner and loads it with null settings. After that,
	/// this script no longer refers to any earlier banner view.
	/// </summary>
	private void RequestBanner()
	{
		// Create a 320x50 banner at the bottom of the screen.
		bannerView = new BannerView(XmBannerType.BANNER, AdPosition.Bottom);
		// Load the banner without ad settings.
		bannerView.LoadAd(null);
	}

	/// <summary>
	/// Same pattern as RequestBanner: a fresh view replaces the field and LoadAd(null) starts
	/// loading. The outcome arrives through the Loaded or FailedToLoad handlers.
	/// </summary>
	private void RequestInterstitial()
	{
		// Create an interstitial.
		interstitialView = new InterstitialView();

		// Load the interstitial without ad settings.
		interstitialView.LoadAd(null);
	}

	/// <summary>
	/// The null check covers Show being pressed before Request, and IsLoaded covers a view that has
	/// not finished loading. In either case the method only prints a note to the console.
	/// </summary>
	private void ShowInterstitial()
	{
		if (interstitialView != null && interstitialView.IsLoaded())
		{
			interstitialView.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet");
		}
	}

	/// <summary>
	/// Same request pattern as the interstitial, applied to the video view.
	/// </summary>
	private void RequestVideo()
	{
		// Create an video.
		videoView = new VideoView();

		// Load the video without ad settings.
		videoView.LoadAd(null);
	}

	/// <summary>
	/// Same guard as ShowInterstitial: a missing or unloaded view only logs a note.
	/// </summary>
	private void ShowVideo()
	{
		if (videoView != null && videoView.IsLoaded())
		{
			videoView.Show();
		}
		else
		{
			MonoBehaviour.print("Video is not ready yet");
		}
	}

	/// <summary>
	/// Same request pattern again; this format's outcome events also toggle testObject.
	/// </summary>
	private void RequestRwdVideo()
	{
		// Create an rwd video.
		rwdVideoView = new RwdVideoView();

		// Load the video without ad settings.
		rwdVideoView.LoadAd(null);
	}

	/// <summary>
	/// Handlers are attached whenever the component is enabled and detached when it is disabled or
	/// destroyed, so each event reaches a live script once.
	/// </summary>
	void OnEnable()
	{
		// The event managers are reached through their type names, so their events are static and
		// outlive this component. The handlers added here keep this instance referenced until
		// OnDisable removes them. Unity calls OnEnable before Start and again after each
		// re-enable.
		BannerViewEventManager.OnBannerLoaded += HandleBannerLoaded;
		BannerViewEventManager.OnBannerFailedToLoad += HandleBannerFailedToLoad;
		BannerViewEventManager.OnBannerExpanded += HandleBannerExpanded;
		BannerViewEventManager.OnBannerClicked += HandleBannerClicked;
		BannerViewEventManager.OnBannerCollapsed += HandleBannerCollapsed;
		BannerViewEventManager.OnLeaveApplication += HandleBannerLeftApplication;

		InterstitialViewEventManager.OnInterstitialLoaded += HandleInterstitialLoaded;
		InterstitialViewEventManager.OnInterstitialFailedToLoad += HandleInterstitialFailedToLoad;
		InterstitialViewEventManager.OnInterstitialShown += HandleInterstitialShown;
		InterstitialViewEventManager.OnInterstitialClicked += HandleInterstitialClicked;
		InterstitialViewEventManager.OnInterstitialDismissed += HandleInterstitialDismissed;
		InterstitialViewEventManager.OnInterstitialLeaveApplication += HandleInterstitialLeftApplication;
		InterstitialViewEventManager.OnInterstitialExpiring += HandleInterstitialExpiring;

		VideoViewEventManager.OnVideoLoaded += HandleVideoLoaded;
		VideoViewEventManager.OnVideoFailedToLoad += HandleVideoFailedToLoad;
		VideoViewEventManager.OnVideoOpened += HandleVideoOpened;
		VideoViewEventManager.OnVideoStartedPlaying += HandleVideoStartedPlaying;
		VideoViewEventManager.OnVideoFailedToPlay += HandleVideoFailedToPlay;
		VideoViewEventManager.OnVideoClicked += HandleVideoClicked;
		VideoViewEventManager.OnVideoComplete += HandleVideoComplete;
		VideoViewEventManager.OnVideoClosed += HandleVideoClosed;
		VideoViewEventManager.OnVideoLeftApplication += HandleVideoLeftApplication;
		VideoViewEventManager.OnVideoExpiring += HandleVideoExpiring;

		RwdVideoViewEventManager.OnRwdVideoLoaded += HandleRwdVideoLoaded;
		RwdVideoViewEventManager.OnRwdVideoFailedToLoad += HandleRwdVideoFailedToLoad;
		RwdVideoViewEventManager.OnRwdVideoOpened += HandleRwdVideoOpened;
		RwdVideoViewEventManager.OnRwdVideoStartedPlaying += HandleRwdVideoStartedPlaying;
		RwdVideoViewEventManager.OnRwdVideoFailedToPlay += HandleRwdVideoFailedToPlay;
		RwdVideoViewEventManager.OnRwdVideoClicked += HandleRwdVideoClicked;
		RwdVideoViewEventManager.OnRwdVideoComplete += HandleRwdVideoComplete;
		RwdVideoViewEventManager.OnRwdVideoClosed += HandleRwdVideoClosed;
		RwdVideoViewEventManager.OnRwdVideoLeftApplication += HandleRwdVideoLeftApplication;
		RwdVideoViewEventManager.OnRwdVideoExpiring += HandleRwdVideoExpiring;
	}

	/// <summary>
	/// Removes exactly the 33 handlers OnEnable adds (6 banner, 7 interstitial, 10 video, 10
	/// rewarded video). A subscription added there without its matching removal here would stay
	/// attached after the component is disabled or destroyed.
	/// </summary>
	void OnDisable()
	{
		BannerViewEventManager.OnBannerLoaded -= HandleBannerLoaded;
		BannerViewEventManager.OnBannerFailedToLoad -= HandleBannerFailedToLoad;
		BannerViewEventManager.OnBannerExpanded -= HandleBannerExpanded;
		BannerViewEventManager.OnBannerClicked -= HandleBannerClicked;
		BannerViewEventManager.OnBannerCollapsed -= HandleBannerCollapsed;
		BannerViewEventManager.OnLeaveApplication -= HandleBannerLeftApplication;

		InterstitialViewEventManager.OnInterstitialLoaded -= HandleInterstitialLoaded;
		InterstitialViewEventManager.OnInterstitialFailedToLoad -= HandleInterstitialFailedToLoad;
		InterstitialViewEventManager.OnInterstitialShown -= HandleInterstitialShown;
		InterstitialViewEventManager.OnInterstitialClicked -= HandleInterstitialClicked;
		InterstitialViewEventManager.OnInterstitialDismissed -= HandleInterstitialDismissed;
		InterstitialViewEventManager.OnInterstitialLeaveApplication -= HandleInterstitialLeftApplication;
		InterstitialViewEventManager.OnInterstitialExpiring -= HandleInterstitialExpiring;

		VideoViewEventManager.OnVideoLoaded -= HandleVideoLoaded;
		VideoViewEventManager.OnVideoFailedToLoad -= HandleVideoFailedToLoad;
		VideoViewEventManager.OnVideoOpened -= HandleVideoOpened;
		VideoViewEventManager.OnVideoStartedPlaying -= HandleVideoStartedPlaying;
		VideoViewEventManager.OnVideoFailedToPlay -= HandleVideoFailedToPlay;
		VideoViewEventManager.OnVideoClicked -= HandleVideoClicked;
		VideoViewEventManager.OnVideoComplete -= HandleVideoComplete;
		VideoViewEventManager.OnVideoClosed -= HandleVideoClosed;
		VideoViewEventManager.OnVideoLeftApplication -= HandleVideoLeftApplication;
		VideoViewEventManager.OnVideoExpiring -= HandleVideoExpiring;

		RwdVideoViewEventManager.OnRwdVideoLoaded -= HandleRwdVideoLoaded;
		RwdVideoViewEventManager.OnRwdVideoFailedToLoad -= HandleRwdVideoFailedToLoad;
		RwdVideoViewEventManager.OnRwdVideoOpened -= HandleRwdVideoOpened;
		RwdVideoViewEventManager.OnRwdVideoStartedPlaying -= HandleRwdVideoStartedPlaying;
		RwdVideoViewEventManager.OnRwdVideoFailedToPlay -= HandleRwdVideoFailedToPlay;
		RwdVideoViewEventManager.OnRwdVideoClicked -= HandleRwdVideoClicked;
		RwdVideoViewEventManager.OnRwdVideoComplete -= HandleRwdVideoComplete;
		RwdVideoViewEventManager.OnRwdVideoClosed -= HandleRwdVideoClosed;
		RwdVideoViewEventManager.OnRwdVideoLeftApplication -= HandleRwdVideoLeftApplication;
		RwdVideoViewEventManager.OnRwdVideoExpiring -= HandleRwdVideoExpiring;
	}

	/// <summary>
	/// Same guard as the other Show helpers: a missing or unloaded view only logs a note.
	/// </summary>
	private void ShowRwdVideo()
	{
		if (rwdVideoView != null && rwdVideoView.IsLoaded())
		{
			rwdVideoView.Show();
		}
		else
		{
			MonoBehaviour.print("Rwd Video is not ready yet");
		}
	}

	public void HandleBannerLoaded()
	{
		MonoBehaviour.print("HandleBannerLoaded event received");
		// Reflection returns the running method's name, so the status line reads, for example,
		// "HandleBannerLoaded". Only the four Loaded handlers write it, so it shows the latest
		// successful load.
		outputMessage = MethodBase.GetCurrentMethod().Name;
	}

	/// <summary>
	/// Prints the error code passed by the banner event manager and leaves the status line
	/// unchanged.
	/// </summary>
	public void HandleBannerFailedToLoad(string errorCode)
	{
		MonoBehaviour.print("HandleBannerFailedToLoad event received with message: " + errorCode);
	}

	public void HandleBannerExpanded()
	{
		MonoBehaviour.print("HandleBannerExpanded event received");
	}

	public void HandleBannerClicked()
	{
		MonoBehaviour.print("HandleBannerClicked event received");
	}

	public void HandleBannerCollapsed()
	{
		MonoBehaviour.print("HandleBannerCollapsed event received");
	}

	public void HandleBannerLeftApplication()
	{
		MonoBehaviour.print("HandleBannerLeftApplication event received");
	}

	public void HandleInterstitialLoaded()
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received");
		outputMessage = MethodBase.GetCurrentMethod().Name;
	}

	public void HandleInterstitialFailedToLoad(string errorCode)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + errorCode);
	}

	public void HandleInterstitialShown()
	{
		MonoBehaviour.print("HandleInterstitialShown event received");
	}

	public void HandleInterstitialClicked()
	{
		MonoBehaviour.print("HandleInterstitialClicked event received");
	}

	public void HandleInterstitialDismissed()
	{
		MonoBehaviour.print("HandleInterstitialDismissed event received");
	}

	public void HandleInterstitialLeftApplication()
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}

	public void HandleInterstitialExpiring()
	{
		MonoBehaviour.print("HandleInterstitialExpiring event received");
	}

	public void HandleVideoLoaded()
	{
		MonoBehaviour.print("HandleVideoLoaded event received");
		outputMessage = MethodBase.GetCurrentMethod().Name;
	}

	public void HandleVideoFailedToLoad(string errorCode)
	{
		MonoBehaviour.print("HandleVideoFailedToLoad event received with message: " + errorCode);
	}

	public void HandleVideoOpened()
	{
		MonoBehaviour.print("HandleVideoOpened event received");
	}

	public void HandleVideoStartedPlaying()
	{
		MonoBehaviour.print("HandleVideoStartedPlaying event received");
	}

	public void HandleVideoFailedToPlay(string errorCode)
	{
		MonoBehaviour.print("HandleVideoFailedToPlay event received");
	}

	public void HandleVideoClicked()
	{
		MonoBehaviour.print("HandleVideoClicked event received");
	}

	public void HandleVideoComplete()
	{
		MonoBehaviour.print("HandleVideoComplete event received");
	}

	public void HandleVideoClosed()
	{
		MonoBehaviour.print("HandleVideoClosed event received");
	}

	public void HandleVideoLeftApplication()
	{
		MonoBehaviour.print("HandleVideoLeftApplication event received");
	}

	public void HandleVideoExpiring()
	{
		MonoBehaviour.print("HandleVideoExpiring event received");
	}

	public void HandleRwdVideoLoaded()
	{
		MonoBehaviour.print("HandleRwdVideoLoaded event received");
		outputMessage = MethodBase.GetCurrentMethod().Name;

		// Every rewarded video event flips testObject's active flag rather than setting it, so its
		// state shows whether an odd or even number of these events has arrived. A new GameObject
		// starts active, so after Loaded alone it is inactive, and after Loaded then Opened it is
		// active again.
		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoFailedToLoad(string errorCode)
	{
		MonoBehaviour.print("HandleRwdVideoFailedToLoad event received with message: " + errorCode);

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoOpened()
	{
		MonoBehaviour.print("HandleRwdVideoOpened event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoStartedPlaying()
	{
		MonoBehaviour.print("HandleRwdVideoStartedPlaying event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoFailedToPlay(string errorCode)
	{
		MonoBehaviour.print("HandleRwdVideoFailedToPlay event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoClicked()
	{
		MonoBehaviour.print("HandleRwdVideoClicked event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoComplete()
	{
		MonoBehaviour.print("HandleRwdVideoComplete event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoClosed()
	{
		MonoBehaviour.print("HandleRwdVideoClosed event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoLeftApplication()
	{
		MonoBehaviour.print("HandleRwdVideoLeftApplication event received");

		testObject.SetActive(!testObject.activeSelf);
	}

	public void HandleRwdVideoExpiring()
	{
		MonoBehaviour.print("HandleRwdVideoExpiring event received");

		// This is the last of the ten toggling handlers, and like the others it inverts the
		// current flag.
		testObject.SetActive(!testObject.activeSelf);
	}

}
