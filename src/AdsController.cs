using GoogleMobileAds.Api;

/// <summary>
/// AdMob banner for the mission list and interstitial after a failed mission.
/// </summary>
public static class AdsController {

	const string bannerUnitId = "mission-list-banner";
	const string interstitialUnitId = "mission-fail-interstitial";

	static BannerView bannerView;
	static InterstitialAd interstitial;

	public static void ShowBanAds(){
		if(bannerView==null){
			bannerView = new BannerView(bannerUnitId, AdSize.Banner, AdPosition.Bottom);
			bannerView.LoadAd(new AdRequest.Builder().Build());
		}
		bannerView.Show();
	}

	public static void HideAds(){
		if(bannerView!=null) bannerView.Hide();
	}

	public static void ReqIntAds(){
		interstitial = new InterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Shows the interstitial only once it has loaded.
	/// </summary>
	public static void ShowIntAds(){
		if(interstitial!=null && interstitial.IsLoaded()){
			interstitial.Show();
			UnityAnalytics.AdmobAdShowing();
		}
	}
}
