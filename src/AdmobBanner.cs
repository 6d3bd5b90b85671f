/*
 * Keeps one persistent bottom smart banner and shows or hides it on request. The first access of
 * instance, or Awake on a copy placed in a scene, builds the BannerView and starts a load; a
 * duplicate component destroys its own object. show records the request in shouldShow and either
 * shows a loaded banner or sends a new load request. HandleAdLoaded then applies shouldShow when
 * the ad arrives, so the order of show calls and load events does not matter.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobBanner : MonoBehaviour {

	private BannerView bannerView;
	private bool instantiated = false;
	private bool adLoaded = false;
	private bool shouldShow = false;

	public static AdmobBanner _instance = null;
	public static AdmobBanner instance
	{
		get 
		{
			if (_instance == null)
 			{
				// Looks for a component already in the scene before making a new object, so a
				// banner placed in a scene is reused rather than doubled.
				_instance = FindObjectOfType(typeof(AdmobBanner)) as AdmobBanner;
				if (_instance == null)
 				{
					GameObject singleton = new GameObject("_admobbanner");
					DontDestroyOnLoad(singleton);
					// AddComponent runs Awake at once, which sets _instance and builds the banner
					// before this assignment stores the same component again.
					_instance = singleton.AddComponent<AdmobBanner>();
				}
			}
			
			return _instance;
		}
	}

	void Awake()
 	{
		if(_instance == null)
		{
			Debug.Log("No Instance exists");
			_instance = gameObject.GetComponent<AdmobBanner>();
			DontDestroyOnLoad(this);
		}
		else
		{
			Debug.Log("Another Instance Exists");
			if (this != _instance)  
 			Destroy (gameObject);
		}

		// Checked on _instance, not this, and Destroy only takes effect at the end of the frame,
		// so a duplicate that is about to be destroyed does not build a second banner.
		if(! _instance.instantiated) 
		{
			_instance.InstentiateBanner();
		}
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void InstentiateBanner() 
	{
		
		print ("[AdmobBanner]-> InstentiateBanner ()");

		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(AdNetwork.AD_MOB_ID, AdSize.SmartBanner, AdPosition.Bottom);
		// Register for ad events.
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosing;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
		

		// Load a banner ad.
		loadBannerReq ();
		
		// Set only after the first request is sent, so a show call made before this point only
		// records shouldShow and returns.
		instantiated = true;

	}

	private void loadBannerReq () {
		
		print ("[AdmobBanner]-> loadBannerReq ()");

		AdRequest request = new AdRequest.Builder ()
										.AddTestDevice(AdRequest.TestDeviceSimulator)       // Simulator.
										.AddKeyword("unity") 
                      					.AddTestDevice("YOUR_TEST_DEVICE_ID_1")  // You id
                      					.AddTestDevice("YOUR_TEST_DEVICE_ID_2")  // You id
                      					.AddTestDevice("YOUR_TEST_DEVICE_ID_3")  // You id
						 				.Build ();
		
		bannerView.LoadAd (request);
	}

	#region Banner callback handlers
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
        print("HandleAdLoaded event received.");
        adLoaded = true;
		// We dont show the banner on the first launch, just caching it. If we have to show it later
		// we show it immediatly.
		if (shouldShow) {
			bannerView.Show ();
		} else {
			bannerView.Hide ();
		}
    }
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
        print ("HandleAdFailedToLoad event received.");
    }
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
        print ("HandleAdOpened event received.");
    }

	public void HandleAdClosing(object sender, System.EventArgs args)

	{
        print ("HandleAdClosing event received.");
    }
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
        print ("HandleAdClosed event received.");
		
    }
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
        print("HandleAdLeftApplication event received.");
    }

	#endregion
	

	public void show () {

		shouldShow = true;

		if (! instantiated) {
			print ("[AdmobBanner]-> show () - error not instansiated");
			return;
		}
		
		print ("[AdmobBanner]-> show ()");
		
		if (adLoaded) {

			bannerView.Show ();

		} else {
			print("[AdmobBanner]-> show () - creating request again");
			// While no banner has loaded, each show call sends another load request; the loaded
			// handler then shows the banner because shouldShow is now true.
			loadBannerReq ();
		}
	}

	public void hide () {
		
		print ("[AdmobBanner]-> hide ()");
		shouldShow = false;
		// Hides at once, whether or not an ad has loaded; clearing shouldShow also keeps a banner
		// that loads later hidden.
		bannerView.Hide(); 
	}



}
