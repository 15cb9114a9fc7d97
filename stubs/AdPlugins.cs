// Stand-ins for the ad plug-ins (Heyzap, AdBuddiz, AppLovin, Google Mobile Ads): each call prints
// one line of what it would fetch or show. No network; nothing is ever preloaded.
using System;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options) => Console.WriteLine ("ad: Heyzap started for " + publisherId);
}

public static class HZInterstitialAd
{
	public static void fetch (string tag) => Console.WriteLine ("ad: Heyzap interstitial fetched (" + tag + ")");

	public static void show (string tag) => Console.WriteLine ("ad: Heyzap interstitial shown (" + tag + ")");
}

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey (string key) => Console.WriteLine ("ad: AdBuddiz key " + key);

	public static void CacheAds () => Console.WriteLine ("ad: AdBuddiz ads cached");

	public static void ShowAd () => Console.WriteLine ("ad: AdBuddiz ad shown");
}

public static class AppLovin
{
	public static void InitializeSdk () => Console.WriteLine ("ad: AppLovin initialized");

	public static void PreloadInterstitial () => Console.WriteLine ("ad: AppLovin interstitial preloading");

	public static bool HasPreloadedInterstitial ()
	{
		Console.WriteLine ("ad: AppLovin has no interstitial preloaded");
		return false;
	}
}

public static class GoogleMobileAdsDemoScript
{
	public static void HideBanner () => Console.WriteLine ("ad: AdMob banner hidden");
}
