using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// This class used to manage Chartboost, Admob and LeadboltAlert.
/// </summary>
public class AdsHandler {

	/// <summary>
	/// A static field on a plain class, so the state outlives scene loads for the whole run.
	/// </summary>
	private static AdsHandler instance;

	public bool		FirstTimeFlag;

	public string lcAdmobBanner;
	public string lcAdmobIntstl;
    public string lcLbAlert;
    public string lcLbIntstl;

	private BannerView banner;
	public InterstitialAd interstitial;

	/// <summary>
	/// True while an interstitial is expected to be loaded; AdsController flips it on every
	/// conditional show.
	/// </summary>
	public bool	AdmobAdsFlag		= true;

	private AdsHandler()
	{	
	}

	public static AdsHandler Instance
	{
		get
		{
			if(instance==null)
			{
				instance = new AdsHandler();
			}
			return instance;
		}
	}

	/// <summary>
	/// The Chartboost cache comes first, then the banner is created and shown at the top, then the
	/// interstitial is loaded.
	/// </summary>
	public void InitializeAds()
	{
		InitializeChartboost();
		InitializeAdmobBanner();
        InitializeAdmobInterstitial();
	}

	// Initialize cache data for Chartboost before starts showing.
	public void InitializeChartboost()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	// Call this function to show Chartboost.
	public void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}

	//  Initialize Admob Banner
	public void InitializeAdmobBanner()
	{
		banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		this.banner.LoadAd(this.createAdRequest());
		banner.Show();
	}

	// Initialize Admob Interstitial
    public void InitializeAdmobInterstitial()
	{
		// The held interstitial is released before a new one takes its place.
		if(interstitial != null)
			interstitial.Destroy();
		// Create an interstitial.
		interstitial = new InterstitialAd(lcAdmobIntstl);
		// Each call uses whatever lcAdmobIntstl holds at that moment.
		interstitial.LoadAd(createAdRequest());
	}

	// Show Admob Interstitial
    public void ShowAdmobInterstitial()
    {
        // interstitial stays null until InitializeAdmobInterstitial has run.
        interstitial.Show();
    }

	// Used by InitializeAdmobBanner() function to create Request for Admob Ads
	private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

	// Call to Resume the Admob Ads.
	public void VisibleAdmob()
	{
		// banner stays null until InitializeAdmobBanner has run.
		banner.Show();
	}

	// Call to Pause the Admob Ads- banner.
	public void HideAdmob()
	{
		banner.Hide();
	}
 
    /// <summary>
    /// Both Leadbolt calls use TYPE_DISPLAY and differ only by section id.
    /// </summary>
    public void ShowLeadboltAlert()
    {
        AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }

    public void ShowLeadboltInterstitial()
    {
        AdController.initAdWithSectionId(lcLbIntstl, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }

    // used for Rate button.
   public void RateUs()
    {
		// Store pages open only while the exit dialog is not enabled.
		if(GameManager.Instance.b_ExitDialogEnable == false) 
		{
			Application.OpenURL("market://details?id=" + "com.example.cupcake.bakery");
		}
    }

	// used for LoadMore button.
	public void LoadMoreFun()
	{
		if(GameManager.Instance.b_ExitDialogEnable == false) 
			Application.OpenURL("market://search?q=pub:" + "Sample Publisher");
	}
}
