using UnityEngine;

/// <summary>
/// Running totals sent with the analytics events. It lives in the Title scene and is kept over
/// scene loads, so the counts add up across scenes and title visits.
/// </summary>
public class AnalyticsManager : SingletonMonoBehaviour<AnalyticsManager>
{
	//Title
	public int AnTitle_Init;
	public int AnTitle_InitAd;
	public int AnTitle_NewGame;
	public int AnTitle_NewGameAd;
	public int AnTitle_LoadGame;
	public int AnTitle_LoadGameAd;
	public int AnTitle_BackGo;
	public int AnTitle_BackRetrun;
	public int AnTitle_BackRetrunAd;
	public int AnTitle_BackAd;
	public int AnTitle_OtherApp_Ads;
	public int AnTitle_OtherApp_Page;
	public int AnTitle_UnityAds;
	public int AnTitle_CaldatixLogo;
	public int AnTitle_Share;

	//GameMain
	public int AnGameMain_BackGo;
	public int AnGameMain_BackRetrun;
	public int AnGameMain_BackRetrunAd;
	public int AnGameMain_Options;
	public int AnGameMain_MovieAD;
	public int AnAdmob_NotInput;
	public int AnHint_Ad;

	//Options
	public int AnOptions_SaveAd;
	public int AnOptions_SaveAdAdMob;
	public int AnOptions_UnityAds;
	public int AnOptions_UnityAds_InitAd;
	public int AnOptions_Advertisement1;

	//Ending
	public int AnEnding_BackGo;
	public int AnEnding_BackRetrun;
	public int AnEnding_ApplyCheck;
	public int AnEnding_OtherApp;
	public int AnEnding_UnityAds;
	public int AnEnding_Share;
	public int AnEnding_ToTitle;

	//Review
	public int Review_Display;
	public int Review_Yes;
	public int Review_No;
}
