using UnityEngine;
using Heyzap;
using ChartboostSDK;
using GoogleMobileAds.Api;


public class testheyzap : MonoBehaviour {
	//For Admob 
	InterstitialAd interstitial;
	string adUnitId = "Admob-Inter-ID";
	// Use this for initialization
	void Start () {
			
		// Start Heyzap
		HeyzapAds.Start("Heyzap-Pub-ID", HeyzapAds.FLAG_NO_OPTIONS);

		//for AdBuddiz
		AdBuddizBinding.SetAndroidPublisherKey ("AddBuddies-Pub-ID");
		AdBuddizBinding.CacheAds();

		//For Admob
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder ()
			.Build ();
		interstitial.LoadAd (request);
	}

	public void ADBuddiesShow()
	{
		AdBuddizBinding.ShowAd ();
	}

	public void HeyzapShow()
	{
		// Opens the Heyzap mediation test suite, not an ad.
		Heyzap.HeyzapAds.ShowMediationTestSuite ();
	}

	public void AdmobInterstitial()
	{
		// If the ad has not loaded yet, the call does nothing.
		if (interstitial.IsLoaded()) 
		{
					interstitial.Show();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
