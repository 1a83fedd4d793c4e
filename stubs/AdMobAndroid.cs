// Stand-in for the AdMob Android plug-in: it reaches no network and prints one line for each advert it would show.
using System;

public enum AdMobAndroidAd { SMART_BANNER }
public enum AdMobAdPlacement { BOTTOM_CENTER }

public static class AdMobAndroid
{
	static string interstitial;

	public static void init (string unitId) {}

	public static void createBanner (AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Console.WriteLine("banner " + type + " at " + placement);
	}

	public static void requestInterstital (string unitId) { interstitial = unitId; }

	public static bool isInterstitalReady () { return interstitial != null; }

	// Shown once per request.
	public static void displayInterstital ()
	{
		if (interstitial == null) return;
		Console.WriteLine("interstitial " + interstitial);
		interstitial = null;
	}
}
