// Stand-in for the Heyzap, AdBuddiz and Google Mobile Ads services: only the members testheyzap
// calls. They reach no network; each says on the console what it was asked.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags) { Console.WriteLine("HeyzapAds.Start " + publisherId); }
		public static void ShowMediationTestSuite() { Console.WriteLine("HeyzapAds.ShowMediationTestSuite"); }
	}
}

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey(string key) { Console.WriteLine("AdBuddiz.SetAndroidPublisherKey " + key); }
	public static void CacheAds() { Console.WriteLine("AdBuddiz.CacheAds"); }
	public static void ShowAd() { Console.WriteLine("AdBuddiz.ShowAd"); }
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	/// <summary>Reports loaded once LoadAd has been called.</summary>
	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("InterstitialAd.LoadAd " + adUnitId);
			loaded = true;
		}

		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("InterstitialAd.Show " + adUnitId); }
	}
}
