// Stand-in for the Google Mobile Ads (AdMob) plug-in: there is no ad network here. LoadAd makes an
// ad loaded at once; Show and Hide only record whether it shows, so the host can tell.
namespace GoogleMobileAds.Api
{
	public enum AdSize
	{
		SmartBanner
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		bool loaded;
		public bool showing;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public void Show ()
		{
			showing = loaded;
		}

		public void Hide ()
		{
			showing = false;
		}
	}

	public class InterstitialAd
	{
		bool loaded;
		// How many interstitials have shown in this process.
		public static int shows;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// An interstitial shows once; the next one needs a new load.
		public void Show ()
		{
			if (loaded)
				shows++;
			loaded = false;
		}
	}
}
