/*
 * Loads a Google Mobile Ads interstitial at start, and lets showAdd show it once enough calls have
 * been counted, then requests a new one.
 */
using UnityEngine;

public class admobController : MonoBehaviour
{
	private GoogleMobileAds.Api.InterstitialAd interstitial;

	public int tryCount;

  	public int showAdAfter = 5;

	void Start()
	{
		RequestInterstitial();
	}
	
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().SetGender(GoogleMobileAds.Api.Gender.Unknown).Build();
		
		interstitial.LoadAd(request);
	}
	
	/// <summary>
	/// Calls below showAdAfter only add to tryCount, so with the default 5 the sixth call is the
	/// first that can show. If the ad is not loaded yet, tryCount stays put and the next call tries
	/// again.
	/// </summary>
	public void showAdd()
	{
		if(tryCount >= showAdAfter)
		{
			if(interstitial.IsLoaded())
			{
				interstitial.Show();
				// The shown ad is destroyed and replaced by a new request, so each interstitial
				// object is shown once.
				interstitial.Destroy();
				
				RequestInterstitial();

				tryCount = 0;
			}
		}
		else
		{
			tryCount++;
		}
	}
}
