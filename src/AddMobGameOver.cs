/*
 * Creates and requests one interstitial ad on start, then, unless the "Ads" preference is 5, shows
 * it on any frame where it has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AddMobGameOver : MonoBehaviour {

		private InterstitialAd interstitial;

		// Use this for initialization
		void Start () {

				interstitial = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
				AdRequest request = new AdRequest.Builder().Build();	
				if (!interstitial.IsLoaded()) {
						interstitial.LoadAd(request);
				}
		}
	
		// Update is called once per frame
		void Update () {

		if (PlayerPrefs.GetInt ("Ads") != 5) {
					if (interstitial.IsLoaded()) {
								interstitial.Show();
						}
				}

		}
}
