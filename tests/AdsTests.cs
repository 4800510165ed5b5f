/*
 * Checks the ad calls through the output lines: the setup on the first start, what entering a
 * later scene adds, each static entry point, and the alternating interstitial.
 */
using Xunit;

public class AdsTests : PlayerRun
{
	[Fact]
	public void FirstStartCreatesAdsAndLaterScenesOnlyCopyIds()
	{
		Run("wait 0.1");
		Assert.Equal(new[] { "ad chartboost cache Default", "ad admob banner load admob-banner-id",
			"ad admob banner show admob-banner-id at Top", "ad admob interstitial load admob-interstitial-id" },
			Lines.GetRange(Lines.IndexOf("ad chartboost cache Default"), 4));
		// Clearing the lines and planting a stale id shows that the later scene writes the alert
		// id again instead of keeping the old one. The exact match shows it creates nothing else.
		Lines.Clear();
		AdsHandler.Instance.lcLbAlert = "stale";
		Enter(3);
		Assert.Equal(new[] { "level 3", "ad leadbolt init leadbolt-alert-id display", "ad leadbolt load leadbolt-alert-id" }, Lines);
	}

	[Fact]
	public void StaticCallsReachEachNetwork()
	{
		Run("wait 0.1");
		Lines.Clear();
		AdsController.showChartboost();
		AdsController.ShowAdmobInterstitial();
		AdsController.showLeadboltAlert();
		AdsController.ShowLeadboltInterstitial();
		AdsHandler.Instance.HideAdmob();
		AdsHandler.Instance.VisibleAdmob();
		// The whole list is compared, so the order of each call's log line and ad line is fixed.
		// Some calls log before their ad line, others after.
		Assert.Equal(new[] { "ad chartboost show Default", "Show Chartboost Called!", "Show Admob Interstitial Called!",
			"ad admob interstitial show admob-interstitial-id", "ad leadbolt init leadbolt-alert-id display",
			"ad leadbolt load leadbolt-alert-id", "Show LeadboltAlert Called!", "Show LeadboltInterstitial Called!",
			"ad leadbolt init leadbolt-interstitial-id display", "ad leadbolt load leadbolt-interstitial-id",
			"ad admob banner hide admob-banner-id", "ad admob banner show admob-banner-id at Top" }, Lines);
	}

	[Fact]
	public void ConditionalInterstitialAlternatesShowAndLoad()
	{
		Run("wait 0.1");
		Lines.Clear();
		AdsController.ShowAdmobInterstitialConditionaly();
		AdsController.ShowAdmobInterstitialConditionaly();
		AdsController.ShowAdmobInterstitialConditionaly();
		// The first call shows, the second destroys and loads a new one, and the third shows
		// again.
		Assert.Equal(new[] { "Show Admob Interstitial Called!", "ad admob interstitial show admob-interstitial-id",
			"ad admob interstitial destroy admob-interstitial-id", "ad admob interstitial load admob-interstitial-id",
			"Show Admob Interstitial Called!", "ad admob interstitial show admob-interstitial-id" }, Lines);
	}
}
