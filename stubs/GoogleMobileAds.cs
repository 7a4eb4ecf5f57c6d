// Stand-in for AdMob (GoogleMobileAds.Api), an ad service that can't be had here: no ad is fetched
// or drawn. A banner writes a line when shown or hidden; an interstitial is loaded by LoadAd and
// shows once.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly string unitId;
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { unitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }
		public void Show() { if (loaded) UnityEngine.Host.Write("AdMob: banner " + unitId + " shown"); }
		public void Hide() { UnityEngine.Host.Write("AdMob: banner " + unitId + " hidden"); }
	}

	public class InterstitialAd
	{
		readonly string unitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { unitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			UnityEngine.Host.Write("AdMob: interstitial " + unitId + " loaded");
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			UnityEngine.Host.Write("AdMob: interstitial " + unitId + " shown");
		}
	}
}
