/*
 * Static wrapper over the AdMob Android plugin. Init hooks the plugin's banner and interstitial
 * events once. The banner calls are guarded by fBannerCreated, so only one banner exists until
 * DestroyBanner is called. ShowInterstital requests a full-screen ad, and the received event
 * displays it as soon as it loads. fProcessing is true between a request and its answer.
 */
using UnityEngine;

public class MyAdMobManager : MonoBehaviour
{
    public const string bannerUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
    public const string interstitialUnitId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public static bool fBannerCreated = false;
    public static bool fProcessing = false;

    // Use this for initialization
    void Start()
    {
    }

    public static bool fInited = false;
    /// <summary>
    /// fInited stops the handlers from being added twice, which would run each callback twice.
    /// </summary>
    public static void Init()
    {
        if (fInited)
            return;

        fInited = true;

        AdMobAndroidManager.receivedAdEvent += ADSuccess;
        AdMobAndroidManager.failedToReceiveAdEvent += ADFailed;

        AdMobAndroidManager.interstitialReceivedAdEvent += InterstitialRecievedSuccess;
        AdMobAndroidManager.interstitialFailedToReceiveAdEvent += InterstitialFailedToReceivAdEvent;
     }
	 
	 public static void CreateBannerTop()
	 {
		if (!fInited)
            Init();

		if (fBannerCreated)
			return;
		fBannerCreated = true;
		
		AdMobAndroid.createBanner(bannerUnitId, AdMobAndroidAd.smartBanner, AdMobAdPlacement.TopLeft);
	 }
    
	 public static void CreateBannerBottom()
    {
        if (!fInited)
            Init();

		if (fBannerCreated)
			return;
		fBannerCreated = true;

        AdMobAndroid.createBanner(bannerUnitId, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
    }

    /// <summary>
    /// With no banner yet this only creates one at the bottom; later calls unhide the banner and
    /// reload it.
    /// </summary>
    public static void ShowBanner()
    {
		if (!fBannerCreated)
		{
			CreateBannerBottom();
			return;
		}
	
        AdMobAndroid.hideBanner(false);
		AdMobAndroid.refreshAd();
    }
    
	public static void HideBanner()
	{
		if (!fBannerCreated)
			return;
		
		AdMobAndroid.hideBanner(true);
	}
	
	/// <summary>
	/// Clearing the flag lets a later Create call build a new banner.
	/// </summary>
	public static void DestroyBanner()
	{
		AdMobAndroid.destroyBanner();
		fBannerCreated = false;
	}

	public static void RefreshAD()
	{
		if (!fInited)
			return;
		if (!fBannerCreated)
			return;
		
		AdMobAndroid.refreshAd();
	}
	
	public static void ADSuccess()
	{

	}

    public static void ADFailed(string empty)
    {

    }

	public static void ShowInterstital()
	{
		if (!fInited)
			Init();

		fProcessing = true;

		AdMobAndroid.requestInterstital (interstitialUnitId);
	}

    /// <summary>
    /// Shows the interstitial the moment it arrives, so a ShowInterstital call leads straight to a
    /// full-screen ad.
    /// </summary>
    public static void InterstitialRecievedSuccess()
    {
        fProcessing = false;
        AdMobAndroid.displayInterstital ();
    }

    public static void InterstitialFailedToReceivAdEvent(string error)
    {
        fProcessing = false;

    }

    void Update()
    {

    }
}
