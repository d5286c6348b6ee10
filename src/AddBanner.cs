using UnityEngine;
using GoogleMobileAds.Api;

public class AddBanner : MonoBehaviour {
	public BannerView bannerView;
	public int checkk;

		void Start() {
		checkk = 1;
				RequestBanner();
		DontDestroyOnLoad (transform.gameObject);

	}

		void FixedUpdate() {

		if (PlayerPrefs.GetInt ("Ads") != 5) {
						switch (Application.loadedLevelName) {

				case "GameOver":
						bannerView.Show();
						break;
		
				default:
						bannerView.Hide();
						break;
				}
				} else {
						bannerView.Hide();
				}
		
		}

		private void RequestBanner()
		{
				#if UNITY_EDITOR
				string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
				#elif UNITY_ANDROID
				string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
				#elif UNITY_IPHONE
				string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
				#else
				string adUnitId = "unexpected_platform";
				#endif
				
				// Create a smart banner at the bottom of the screen.
				bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
				// Create an empty ad request.
				AdRequest request = new AdRequest.Builder().Build();
				// Load the banner with the request.
				bannerView.LoadAd(request);
				
		}

}
