// Stand-in for the AdMob Android plugin: every request is answered at once with its received event;
// showing, hiding, refreshing and destroying are written to the log. No ad network is reached.
using System;
using UnityEngine;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { TopLeft, BottomCenter }

public static class AdMobAndroidManager
{
	public static event Action receivedAdEvent;
	public static event Action<string> failedToReceiveAdEvent;
	public static event Action interstitialReceivedAdEvent;
	public static event Action<string> interstitialFailedToReceiveAdEvent;

	internal static void RaiseReceived() { if (receivedAdEvent != null) receivedAdEvent(); }
	internal static void RaiseInterstitialReceived() { if (interstitialReceivedAdEvent != null) interstitialReceivedAdEvent(); }
}

public static class AdMobAndroid
{
	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Debug.Log("AdMob: banner created at " + placement);
		AdMobAndroidManager.RaiseReceived();
	}

	public static void hideBanner(bool shouldHide) { Debug.Log(shouldHide ? "AdMob: banner hidden" : "AdMob: banner shown"); }

	public static void refreshAd()
	{
		Debug.Log("AdMob: banner refreshed");
		AdMobAndroidManager.RaiseReceived();
	}

	public static void destroyBanner() { Debug.Log("AdMob: banner destroyed"); }

	public static void requestInterstital(string adUnitId)
	{
		Debug.Log("AdMob: interstitial requested");
		AdMobAndroidManager.RaiseInterstitialReceived();
	}

	public static void displayInterstital() { Debug.Log("AdMob: interstitial shown"); }
}
