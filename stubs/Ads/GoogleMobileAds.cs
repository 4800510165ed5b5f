// Stand-in for the Google Mobile Ads SDK: no ads are fetched or drawn; each call prints an `ad` line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Print("ad admob banner load " + adUnitId);
		}

		public void Show()
		{
			Engine.Print("ad admob banner show " + adUnitId + " at " + position);
		}

		public void Hide()
		{
			Engine.Print("ad admob banner hide " + adUnitId);
		}
	}

	// Shows only once loaded; a shown ad is used up.
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Engine.Print("ad admob interstitial load " + adUnitId);
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Engine.Print("ad admob interstitial show " + adUnitId);
		}

		public void Destroy()
		{
			Engine.Print("ad admob interstitial destroy " + adUnitId);
		}
	}
}
