/*
 * Keeps one persistent interstitial, loading it ahead of time and showing it when asked. Accessing
 * instance, or Awake, builds the InterstitialAd, hooks its events and requests an ad. isLoaded and
 * isLoadingInProgress are set by requestInterstitial and the event handlers. show reads both flags
 * to decide whether to display the ad or only to ask for one.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour {

	private InterstitialAd interstitial;
	private bool instantiated = false;
	private bool isLoaded = false;
	private bool isLoadingInProgress = false;

    public static AdmobInterstitial _instance = null;
	public static AdmobInterstitial instance
	{
		get 
		{
			if (_instance == null)
 			{
				_instance = FindObjectOfType(typeof(AdmobInterstitial)) as AdmobInterstitial;
				if (_instance == null)
 				{
					GameObject singleton = new GameObject("_admobinterstitial");
					DontDestroyOnLoad(singleton);
					// AddComponent runs Awake at once, which registers the instance and sends the
					// first request before this assignment.
					_instance = singleton.AddComponent<AdmobInterstitial>();
				}
			}
			
			return _instance;
		}
	}

	void Awake()
 	{

        if (_instance == null)
		{
			_instance = gameObject.GetComponent<AdmobInterstitial>();
			DontDestroyOnLoad(this);
		}
		else
		{
			if (this != _instance)  
 				Destroy (gameObject);
		}

		if(! _instance.instantiated)
		{
			_instance.instantiateInterstitital();
		}
	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void instantiateInterstitital() 
	{
		print ("[AdmobInterstitial]-> instantiateInterstitital ()");

		interstitial = new InterstitialAd(AdNetwork.AD_MOB_INTERSTITIAL_ID);

		// Set before requestInterstitial runs at the end, because that method returns early while
		// instantiated is false.
		instantiated = true;

		// Register for ad events.
		interstitial.OnAdLoaded += HandleAdLoaded;
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.OnAdOpening += HandleAdOpened;
		interstitial.OnAdClosed += HandleAdClosing;
		interstitial.OnAdClosed += HandleAdClosed;
		interstitial.OnAdLeavingApplication += HandleAdLeftApplication;
        requestInterstitial();

	}

	public void requestInterstitial () {

        // A loaded but unshown ad is kept; no new request replaces it.
        if (isLoaded)
        {
            return;
        }

		if (! instantiated) {
			print ("[AdmobInterstitial]-> requestInterstitial () - error not instansiated");
			return;
		}
		
		print ("[AdmobInterstitial]-> requestInterstitial ()");

        AdRequest request = new AdRequest.Builder ()
												.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
												.AddKeyword("unity") 
                      							.AddTestDevice("YOUR_TEST_DEVICE_ID_2")  // You id
                      							.AddTestDevice("YOUR_TEST_DEVICE_ID_1")  // You id
                      							.AddTestDevice("YOUR_TEST_DEVICE_ID_3")  // You id
												 .Build ();
		
		interstitial.LoadAd (request);

		// The loaded and failed handlers clear this again. requestInterstitial does not check it,
		// so a second call made during a load sends another request.
		isLoadingInProgress = true;
	}

	#region Interstitial callback handlers
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print ("[AdmobInterstitial]->HandleAdLoaded event received.");
		isLoaded = true;
		isLoadingInProgress = false;
        
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print ("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
		isLoaded = false;
        isLoadingInProgress = false;
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print ("[AdmobInterstitial]->HandleAdOpened event received.");
	}

	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print ("HandleAdClosing event received.");
		// OnAdClosed runs this and HandleAdClosed. A shown interstitial is used up, so a new one is
		// built and requested. isLoaded is cleared first, because requestInterstitial skips the
		// request while it is true.
		isLoaded = false;
		instantiateInterstitital ();
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print ("[AdmobInterstitial]->HandleAdClosed event received.");
		isLoaded = false;
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
		// Leaving the app after a click also counts as using up the ad.
		isLoaded = false;
	}
	
	#endregion

    public void Cache()
    {
        // Before instantiateInterstitital has run there is no ad object, so Cache does nothing.
        if (interstitial != null)
        {
            requestInterstitial();
        }
        
    }
	
	public void show () {
	
		// The non-short-circuit & gives the same result as && for two bools. Example: isLoaded
		// true and isLoadingInProgress false shows the ad; isLoaded false sends a request instead,
		// which then loads for the next call.
		if (isLoaded & !isLoadingInProgress) {

			interstitial.Show ();

		} else {
            requestInterstitial();
		}

    }



}
