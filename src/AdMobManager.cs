using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ads through the AdMob SDK. Made from the Prefabs/AdMobManager prefab and kept over
/// scene loads, so the scripts reach it as "AdMobManager(Clone)".
/// </summary>
public class AdMobManager : MonoBehaviour
{
	public string AndroidInterstitialId = "ca-app-pub-0000000000000000/0000000000";
	public string iOSInterstitialId = "ca-app-pub-0000000000000000/0000000000";

	private InterstitialAd interstitial;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		RequestInterstitial();
	}

	void RequestInterstitial()
	{
		string adUnitId = Application.platform == RuntimePlatform.IPhonePlayer ? iOSInterstitialId : AndroidInterstitialId;
		interstitial = new InterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public void displayInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		// An interstitial is shown once, so the next one is requested at once.
		interstitial.Destroy();
		RequestInterstitial();
	}
}
