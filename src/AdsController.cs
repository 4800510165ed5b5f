/*
 * Hands the ad unit identifiers set on this component to the shared AdsHandler singleton, and
 * exposes static calls that forward show requests to it. The singleton lives in a static field, so
 * its state outlasts this component, and FirstTimeFlag lets only the first Start run ad
 * initialization.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class AdsController : MonoBehaviour {

	public string AdmobBanner           = string.Empty;
	public string AdmobIntstl           = string.Empty;
    public string LbAlert               = string.Empty;
    public string LbIntstl              = string.Empty;

    void Start()
    {
        // These are copied before InitializeAds, which reads them when it builds the banner and
        // the interstitial.
        AdsHandler.Instance.lcAdmobBanner   = AdmobBanner;
        AdsHandler.Instance.lcAdmobIntstl   = AdmobIntstl;
        AdsHandler.Instance.lcLbAlert       = LbAlert;
        AdsHandler.Instance.lcLbIntstl      = LbIntstl;

        if (AdsHandler.Instance.FirstTimeFlag == false)
		{
			AdsHandler.Instance.InitializeAds();
			AdsHandler.Instance.FirstTimeFlag = true;
		}
    }

	public static void showChartboost()
	{
		AdsHandler.Instance.ShowChartboost();
		Debug.Log("Show Chartboost Called!");
	}

	public static void ShowAdmobInterstitialConditionaly()
	{
		// Calls alternate: with the flag starting true, call one shows the ad and clears the flag,
		// call two reloads and sets it, and call three shows again.
		if(AdsHandler.Instance.AdmobAdsFlag == true)
		{
			Debug.Log("Show Admob Interstitial Called!");
			AdsHandler.Instance.ShowAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = (!AdsHandler.Instance.AdmobAdsFlag); 
		}
		else
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			AdsHandler.Instance.AdmobAdsFlag = (!AdsHandler.Instance.AdmobAdsFlag); 
		}
	}

	public static void ShowAdmobInterstitial()
	{
		Debug.Log("Show Admob Interstitial Called!");
		AdsHandler.Instance.ShowAdmobInterstitial();
	}

	public static void showLeadboltAlert()
	{
		AdsHandler.Instance.ShowLeadboltAlert();
		Debug.Log("Show LeadboltAlert Called!");
	}

    public static void ShowLeadboltInterstitial()
    {
        Debug.Log("Show LeadboltInterstitial Called!");
        AdsHandler.Instance.ShowLeadboltInterstitial();
    }
}
