/*
 * Tracks whether the player owns the remove-ads product and drives the Unity IAP flow for it.
 * Awake loads the stored flag from PlayerPrefs, sets the static ready flag to false and starts
 * store initialization. ready is set back to true by a success callback, a failure callback, a
 * thrown exception, or a five-second coroutine, so waiting screens are always released. Purchases
 * start in buyProductID and are confirmed in ProcessPurchase, which saves the flag, sets no_ads
 * and refreshes banners through setupBoughtNoAds. The store controller and extensions are static,
 * so a successful initialization is shared by all instances.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class IapBridge : MonoBehaviour, IStoreListener {

    /// <summary>
    /// Read by other code to hide ads. It is loaded from PlayerPrefs in Awake and
    /// checkForExistingPurchase, and set to true on a successful purchase.
    /// </summary>
    public static bool no_ads;

    /// <summary>
    /// PlayerPrefs key that holds 1 once remove-ads is owned; a missing key or any other value
    /// counts as not owned.
    /// </summary>
    private const string ppref_label_remove_ads = "remove_ads";

    private string kp_remove_ads = "com.ralravio.snakesmash.remove_ads";

    /// <summary>
    /// Set when InitiatePurchase is called and cleared in ProcessPurchase, so the success tracking
    /// event is paired with a start event sent from this instance.
    /// </summary>
    private bool _iapProcessing;

    void Awake() {
        // Cleared so that waiting code holds until one of the initialization outcomes sets it back
        // to true.
        ready = false;
        no_ads = PlayerPrefs.GetInt(ppref_label_remove_ads, 0) == 1;
        log("awake, ready is false");
        if (m_StoreController == null) {
            log ("calling InitializePurchasing()");
            InitializePurchasing();
        }
    }

    /// <summary>
    /// The static default is true; Awake sets it to false while the store initializes.
    /// </summary>
    public static bool ready = true;

    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    private IEnumerator failSafeCoroutine;

    public void InitializePurchasing() {

        // Both static references must be set, and they are only assigned together, in
        // OnInitialized.
        if (IsInitialized()) {
            log("is already init");
            ready = true;
            return;
        }

        try {

            var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());

            builder.AddProduct (kp_remove_ads, ProductType.NonConsumable);

            log("start initialize");

            // Runs asynchronously; the result arrives later through OnInitialized or
            // OnInitializeFailed on this object.
            UnityPurchasing.Initialize(this, builder);

            // force-start coroutine that wait for 5 sec before setting ready state to true
            // using this fail-safe method to make sure no one gets stuck behind a loading screen
            failSafeCoroutine = FailSafeCoroutine();
            // The handle is kept so that either callback can stop the coroutine. If neither
            // callback arrives, ready becomes true five seconds later.
            StartCoroutine(failSafeCoroutine);

        } catch (Exception e) {
            // cannot contact IAP service, so just set it ready
            log(">>>>> Error on Unity Purchase Initialization: " + e.Message);
            ready = true;
        }
    }

    private IEnumerator FailSafeCoroutine() {
        yield return new WaitForSeconds(5);
        ready = true;
    }

    private bool IsInitialized() {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {

        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
        
        log("OnInitialized: PASS, store controller is setup");
        ready = true;

        if (failSafeCoroutine != null) {
            StopCoroutine(failSafeCoroutine);
        }
    }

    public void checkForExistingPurchase() {
        if (m_StoreController != null) {
            Product p = m_StoreController.products.WithID(kp_remove_ads);
            bool b = p.hasReceipt;
            log("checkForExistingPurchase() | bought state in controller for '"+kp_remove_ads+"' => "+b);

            // A receipt only ever writes 1. A missing receipt does not clear a 1 that was stored
            // earlier.
            if (b)
            {
                PlayerPrefs.SetInt(ppref_label_remove_ads, 1);
                PlayerPrefs.Save();
            }

            // Read back from PlayerPrefs rather than taken from b, so a purchase stored in an
            // earlier session still counts.
            no_ads = PlayerPrefs.GetInt(ppref_label_remove_ads, 0) == 1;
            setupBoughtNoAds();
        }
        
    }

    public void OnInitializeFailed(InitializationFailureReason error) {
        log("OnInitializeFailed InitializationFailureReason:" + error);

        // set ready even if iap failed to initialize
        ready = true;

        if (failSafeCoroutine != null) {
            StopCoroutine(failSafeCoroutine);
        }
    }

    /// <summary>
    /// Pushes the current no_ads state to the home screen banner, the game manager's ad banner and
    /// BravoTixBridge.
    /// </summary>
    protected void setupBoughtNoAds() {
        log("no_ads ? " + no_ads);
        
        ScreenHome home = ScreenHome.getHome ();
        if (home != null) {
            home.refreshIAPBanner();
        }
        
        SnakeGameManager.refreshAdsBanner();
        
        BravoTixBridge.removeAds();
    }

    public void buy_remove_ads() {
        log("iapbridge :: buy_remove_ads");
        buyProductID(kp_remove_ads);
    }

    protected void buyProductID(string productId) {
        if (!IsInitialized())
        {
            log("trying to buy " + productId + " but iap is not initialized");
            return;
        }

        var product = m_StoreController.products.WithID(productId);
        // A product that is missing or unavailable is logged as a tracking start with 0 instead of
        // 1.
        if (product != null && product.availableToPurchase)
        {
            log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
            // hit start event
            DataTrackingBridge.log_IAPStart(1);
            _iapProcessing = true;
            m_StoreController.InitiatePurchase(product);
        }
        else
        {
            log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            // hit start but with failed indication param
            DataTrackingBridge.log_IAPStart(0);
        }
    }

    public void RestorePurchases() {
        
        if (!IsInitialized())
        {
            log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring only runs on iOS and macOS players. Restored items come back through
        // ProcessPurchase.
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            
            apple.RestoreTransactions((result) => {
                log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
        // The non-consumable remove-ads product has been purchased by this user.
        if (String.Equals (args.purchasedProduct.definition.id, kp_remove_ads, StringComparison.Ordinal)) {
            log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            log ("PROCESS IAP SUCCESS");
            
            PlayerPrefs.SetInt(ppref_label_remove_ads, 1);
            PlayerPrefs.Save();
            no_ads = true;
            
            setupBoughtNoAds();

            // Restored transactions arrive with the flag false, so only purchases started here
            // send the end event with currency and price.
            if (_iapProcessing)
            {
                _iapProcessing = false;
                DataTrackingBridge.log_IAPEnd(1, args.purchasedProduct.metadata.isoCurrencyCode, (double)args.purchasedProduct.metadata.localizedPrice, string.Empty);
            }

        } else {
            log (string.Format ("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            // hit end but for failed transaction, for now means unrecognized product
            DataTrackingBridge.log_IAPEnd(0, string.Empty, 0, "unrecognized");
        }

        // Complete is also returned for unrecognized products, which tells the store not to
        // deliver them again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
        log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        // hit end but for failed transaction, show non null param
        DataTrackingBridge.log_IAPEnd(0, string.Empty, 0, failureReason.ToString());
    }

    // static - for easy access

    public static void log(string msg) {
        // Each line is prefixed with Time.time, the seconds since startup, so callback timing can
        // be followed.
        Debug.Log (Time.time + " | ((iap)) | " + msg);
    }
}
