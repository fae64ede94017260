// Stand-in for the ads service's types, not the service: no ad is fetched or drawn. It is compiled
// with the game (src/Game.csproj), beside the service's own files under src/GoogleMobileAds.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show() { Console.WriteLine("ad interstitial " + adUnitId + " shows"); }

		public void Destroy() { loaded = false; }
	}

	public class AdRequest
	{
		/// <summary>Targeting is the service's business, so the gender is not kept.</summary>
		public class Builder
		{
			public Builder SetGender(Gender gender) { return this; }

			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize { }

	public class AdFailedToLoadEventArgs : EventArgs { }
}
