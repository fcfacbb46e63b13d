using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Analytics;
using System;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;

/// <summary>
/// Title-menu controller. It starts or loads a game through a colour fade and a delayed scene load,
/// holds store and share strings, and exposes flags that other scripts poll.
/// </summary>
public class StartOptions : MonoBehaviour {


	//各プロジェクトによって設定変更が必要
	//◆の箇所

	//広告再生待機時間（秒）
	public float AdWaitTime_Base = 10;


	//Analytics用文言
	//LP、リターンツー、遷移なしを行い分析士やすくする
	public string Title_CaldatixLogo_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
	public string Title_CaldatixLogo_iURL_JP = "https://itunes.apple.com/jp/developer/sample-developer/id0000000000";
	public string Title_CaldatixLogo_iURL_US = "https://itunes.apple.com/us/developer/sample-developer/id0000000000";

	public string Options_Advertisement1_AURL = "https://play.google.com/store/apps/details?id=-";
	public string Options_Advertisement1_iURL_US = "https://itunes.apple.com/us/app/id-";
	public string Options_Advertisement1_iURL_JP = "https://itunes.apple.com/jp/app/id-";

	public string Ending_ApplyCheck_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
	public string Ending_ApplyCheck_iURL_JP = "https://itunes.apple.com/jp/developer/sample-developer/id0000000000";
	public string Ending_ApplyCheck_iURL_US = "https://itunes.apple.com/us/developer/sample-developer/id0000000000";

	//NEW
	public string Review_AURL = "-AndroidレビューURLは下で設定するため設定不要-";
	public string Review_iURL = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=◆&pageNumber=0&sortOrdering=1&type=Purple+Software&mt=8";
	public string Share_ShareManager_iOSURL_JP = "itms-apps://itunes.apple.com/app/-";
	public string Share_ShareManager_iOSURL_US = "itms-apps://itunes.apple.com/app/-";
	public string Share_ShareMessage_GamePlay_JP = " #-";
	public string Share_ShareMessage_GamePlay_US = " #-";

	public string Share_ShareMessage_Ending_JP = "-からの脱出に成功！ #-からの脱出";
	public string Share_ShareMessage_Ending_US = "- Successful escape! #-";


	/// <summary>
	/// Read once in Awake to build Review_AURL, so it must be set before play starts.
	/// </summary>
	public string BundleID = "com.caldatix.◆";
	

	public bool changeScenes;
	public bool changeMusicOnStart;
	public int musicToChangeTo = 0;

	[HideInInspector] public Animator animColorFade;			//Reference to the animator component that controls the color fade panel that transitions us to a new scene
	[HideInInspector] public Animator animMenuAlpha;			//Reference to the animator component that controls the panel that fades us in and out of the current state
	[HideInInspector] public AnimationClip fadeColorAnimationClip;	//Store a reference to the fade out animation clip on our color panel
	[HideInInspector] public AnimationClip fadeAlphaAnimationClip;		//Store a reference to the fade out animation clip on our menu alpha panel

	ShowPanels showPanels;

	public int sceneToStart = 1;
	public int sceneToEnding = 2;
	[HideInInspector] public bool inMainMenu = true;


	//フラグ１本で干渉しないように
	public bool OnDisStopFlag;
	public bool UIPauseFlag;
	public bool UIPauseNotFlag;
	/// <summary>
	/// Raised elsewhere; ReviewAsk shows its panel and then clears this flag.
	/// </summary>
	public bool ReviewAskFlag;
	public bool LoadGameFlag;
	public bool EndingFlag1;
	public bool EndingFlag2;
	public bool InputWait_UI_Flag;

	void Awake ()
	{
		//それぞれのスプリクトを取得し変数へ格納
		showPanels = GetComponent<ShowPanels> ();

		//基礎文言生成
		Review_AURL = "https://play.google.com/store/apps/details?id=" + BundleID;
			// Rebuilt on every Awake, so any Inspector value for Review_AURL is overwritten. The
			// hl=ja suffix is always appended.
			Review_AURL = Review_AURL + "&hl=ja";
	}

	void Start ()
	{
		// Reset each time this object starts, so the Start and Load buttons work again on a fresh
		// title scene.
		OnDisStopFlag = false;


		//Load 記載
		if (GameObject.Find ("SoundTitleManager")) 
		{
			//volume_Save
			bool volumeSaveFlag = false;
			
			// GetInt returns 0 for a missing key, so without a saved flag the manager keeps its
			// default volumes.
			volumeSaveFlag = Convert.ToBoolean(PlayerPrefs.GetInt("VolumeSave_Flag"));
			
			if (volumeSaveFlag) 
			{
				SoundTitleManager.Instance.volume.BGM = PlayerPrefs.GetFloat("volume_BGM");
				SoundTitleManager.Instance.volume.SE = PlayerPrefs.GetFloat("volume_SE");
			}


			//シーン呼び出し時の切り替え用に予め停めておく
			SoundTitleManager.Instance.StopBGM ();
			SoundTitleManager.Instance.PlayBGM (0);
		}
	}
	
	public void StartButtonClicked()
	{
		//TitleManger
		if (GameObject.Find ("TitleManager")) 
		{

			//ロード終了フラグ
			if (GameObject.Find ("TitleManager").GetComponent<Title> ().NowLoading_EndFlag) 
			{

				// OnDisStopFlag is set below, which stops a second press during the fade from
				// queuing another load.
				if (changeScenes && !OnDisStopFlag) 
				{

					GameObject.Find ("Puts_Word_GameStarts").GetComponent<Animator> ().enabled = true;
					//Sound TitleManager
					if (GameObject.Find ("SoundTitleManager")) 
					{
						SoundTitleManager.Instance.PlayBGM_Fade (1);
						SoundTitleManager.Instance.PlaySE (3);
					}
					else 
					{
						//UIManager
						SoundManager.Instance.PlaySE (3);
					}

					// With int bounds the maximum is exclusive (0–99), so rnd == 1 is a 1-in-100
					// chance, and it applies only while FirstAd_Flag is false.
					int rnd = UnityEngine.Random.Range (0, 100);
					Debug.Log ("Rand:" + rnd);

					if (rnd == 1 && GameObject.Find ("TitleManager").GetComponent<Title> ().FirstAd_Flag == false) 
					{
						if (Application.platform == RuntimePlatform.Android) 
						{

							GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
							++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd;
							string customEventName = "Title";
							var customParams = new Dictionary<string, object> ();
							customParams.Add ("AnTitle_NewGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd);
							Analytics.CustomEvent (customEventName, customParams);
						}
						else if (Application.platform == RuntimePlatform.IPhonePlayer) 
						{
							GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
							++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd;
							string customEventName = "Title";
							var customParams = new Dictionary<string, object> ();
							customParams.Add ("AnTitle_NewGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd);
							Analytics.CustomEvent (customEventName, customParams);
						}
						else 
						{
							Debug.Log ("初回インタースティシャル広告実行タイミング");
						}
					}

					++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGame;
					string customEventName2 = "Title";
					var customParams2 = new Dictionary<string, object>();
					customParams2.Add("AnTitle_NewGame", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGame);
					Analytics.CustomEvent (customEventName2, customParams2);


					OnDisStopFlag = true;
					// The scene loads halfway through the colour fade: a 1.0 s clip gives a call
					// after 0.5 s. Invoke runs on scaled time, so it waits while timeScale is 0.
					Invoke ("LoadDelayed", fadeColorAnimationClip.length * 0.5f);
					Debug.Log ("ゲームスタート");

					//ローカルでは分からない。。。
					GameObject.Find ("select_NewGame").GetComponent<Renderer> ().enabled = true;

					// Replays FadeImage from normalized time 0, using the name hash of layer 0's
					// current transition.
					var animatorinfo_Next = GameObject.Find ("FadeImage").GetComponent<Animator> ().GetAnimatorTransitionInfo (0);
					GameObject.Find ("FadeImage").GetComponent<Animator> ().Play (animatorinfo_Next.nameHash, 0, 0);

					// animColorFade is hidden in the Inspector and not assigned in this class; the
					// scene sets it.
					animColorFade.SetTrigger ("fade");
				} 
				else if (!changeScenes) 
				{
					//Starting game within the same scene

					StartGameInScene ();
				}
			}
		}
	}



	public void LoadGame()
	{
		bool sdFlag = false;
		
		// A missing key reads as 0, i.e. false, so Load does nothing until a save has set
		// ToDataSaved_Flag.
		sdFlag = Convert.ToBoolean(PlayerPrefs.GetInt("ToDataSaved_Flag"));


		//TitleManger
		//EndingFlag1,EndingFlag2へのフラグ移行まで時間差があるので、「ロードゲーム処理に入ったかどうかのフラグ」を監視
		if (sdFlag && GameObject.Find ("TitleManager")) 
		{

			//ロード終了フラグ
			if (GameObject.Find ("TitleManager").GetComponent<Title> ().NowLoading_EndFlag) 
			{

				if (changeScenes && !OnDisStopFlag) 
				{

					GameObject.Find ("Puts_Word_LoadGames").GetComponent<Animator> ().enabled = true;
					//Sound TitleManager
					if (GameObject.Find ("SoundTitleManager")) 
					{
						SoundTitleManager.Instance.PlayBGM_Fade (1);
						SoundTitleManager.Instance.PlaySE (3);
					}
					else 
					{
						//UIManager
						SoundManager.Instance.PlaySE (3);
					}


					// Range(0, 2) returns only 0 or 1, so roughly half of all loads show an ad.
					int rnd = UnityEngine.Random.Range (0, 2);
					Debug.Log ("Rand:" + rnd);

					if (rnd == 1) 
					{
						if (Application.platform == RuntimePlatform.Android) 
						{
							GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
							++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd;
							string customEventName = "Title";
							var customParams = new Dictionary<string, object> ();
							customParams.Add ("AnTitle_LoadGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd);
							Analytics.CustomEvent (customEventName, customParams);
						}
						else if (Application.platform == RuntimePlatform.IPhonePlayer) 
						{
							GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
							++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd;
							string customEventName = "Title";
							var customParams = new Dictionary<string, object> ();
							customParams.Add ("AnTitle_LoadGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd);
							Analytics.CustomEvent (customEventName, customParams);
						}
						else 
						{
							Debug.Log ("インタースティシャル広告実行タイミング");
						}
					}

					// Set before the delayed load, so observers see the load path already during
					// the fade.
					LoadGameFlag = true;

					++SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGame;
					string customEventName2 = "Title";
					var customParams2 = new Dictionary<string, object>();
					customParams2.Add("AnTitle_LoadGame", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGame);
					Analytics.CustomEvent (customEventName2, customParams2);

					OnDisStopFlag = true;
					Invoke ("LoadDelayed", fadeColorAnimationClip.length * 0.5f);
					Debug.Log ("ロードゲーム");

					//ローカルでは分からない。。。
					GameObject.Find ("select_LoadGame").GetComponent<Renderer> ().enabled = true;

					var animatorinfo_Next = GameObject.Find ("FadeImage").GetComponent<Animator> ().GetAnimatorTransitionInfo (0);
					GameObject.Find ("FadeImage").GetComponent<Animator> ().Play (animatorinfo_Next.nameHash, 0, 0);

					animColorFade.SetTrigger ("fade");
				} 
				else if (!changeScenes) 
				{
					//Starting game within the same scene

					StartGameInScene ();
				}
			}
		}
	}


	/// <summary>
	/// Called through Invoke by its string name; renaming the method stops both delayed loads
	/// without any compile error.
	/// </summary>
	public void LoadDelayed()										//Delayed by 1 second to allow animations to complete
	{
		inMainMenu = false;
		showPanels.HideMenu();										//Hide the main menu UI element
		SceneManager.LoadScene(sceneToStart);
	}


	public void LoadEnding()
	{
		inMainMenu = false;
		showPanels.HideMenu();										//Hide the main menu UI element
		// Loads build index sceneToEnding immediately, with no fade or delay.
		SceneManager.LoadScene(sceneToEnding);
	}



	
	/// <summary>
	/// Fades the menu out in place. Both the music change and the menu hiding wait one
	/// fadeAlphaAnimationClip length.
	/// </summary>
	public void StartGameInScene()		//Mainly used by the leap year demo but can be used in a game where all code exists on one scene
	{
		inMainMenu = false;
		if (changeMusicOnStart) 
		{
			Invoke ("PlayNewMusic", fadeAlphaAnimationClip.length);
		}
		animMenuAlpha.SetTrigger ("fade");							//Fade out the menu UI
		Invoke ("HideDelayed", fadeAlphaAnimationClip.length);		//Hide the main menu UI element after the animation has finished playing
		Debug.Log("Game started in same scene! Put your game starting stuff here.");
	}
	
	public void PlayNewMusic()		//Used to change the music once the audio mixer has finished transitioning to the default state (100ms with this set up)
	{
	}
	
	public void HideDelayed()
	{
		showPanels.HideMenu();										//Hide the main menu UI element
	}
}
