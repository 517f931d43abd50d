// Stand-in for the Chartboost and Heyzap ad SDKs: they log that an ad was cached or shown.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Startup = new CBLocation ();
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location)
		{
			Debug.Log ("[ad] Chartboost interstitial cached");
		}
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options)
	{
		Debug.Log ("[ad] Heyzap started");
	}
}

public static class HZInterstitialAd
{
	public static void show (string tag)
	{
		Debug.Log ("[ad] Heyzap interstitial shown");
	}
}
