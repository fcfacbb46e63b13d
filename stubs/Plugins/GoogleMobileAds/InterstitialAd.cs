// Stand-in for the Google Mobile Ads SDK (not the SDK itself): only what AdMobManager calls.
// It serves no ads; it prints and records each interstitial that it is asked to show.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		public static readonly List<string> Shown = new List<string>();
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Destroy() { loaded = false; }

		public void Show()
		{
			Shown.Add(adUnitId);
			Engine.Print("[Ad] interstitial shown (" + adUnitId + ")");
			loaded = false;
		}
	}
}
