/*
 * Runs the ending scene. It shows the localized text for the system language and hides whichever
 * ending artwork the StartOptions flags on the "UI" object did not pick. After 2.5 seconds it
 * raises the review-ask flag. TouchManager events, subscribed in OnEnable, drive the input. On a
 * tap end, it hit-tests 2D colliders at the pointer and acts on the hit object's name: store link,
 * ad, share or return to title. Each of these is counted in AnalyticsManager and sent as an
 * "Ending" custom event. Update refits the camera each frame to a letterboxed 640x960 layout.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Ending : MonoBehaviour {

	/// <summary>
	/// Sound effect indices for SoundManager.PlaySE; this scene plays only SE_CLICK.
	/// </summary>
	const int SE_CLICK 		= 0;
	const int SE_VIEWCHANGE = 1;
	const int SE_ITEMSELECT = 2;
	const int SE_ITEMGET 	= 3;

	/// <summary>
	/// Update rewrites this camera's orthographic size and viewport rect every frame, so it must be
	/// assigned in the inspector.
	/// </summary>
	public	Camera		cam;

	GameObject		DescriptionObj;
	/// <summary>
	/// While true, taps and flick completions only close the description panel held in
	/// DescriptionObj.
	/// </summary>
	bool DescriptionFlag;

    Vector3 aTapPoint;                  // タップ座標(仮)
    /// <summary>
    /// Set by OnFlickStart, cleared by OnTouchStart and by a flick that completes with no
    /// description open.
    /// </summary>
    bool FlickFlag;

	/// <summary>
	/// While true, OnTouchEnd ignores taps.
	/// </summary>
	bool InputWait_Flag;

	GameObject ClickEffect;

	GameObject UIObj;

	/// <summary>
	/// While true, OnTouchEnd ignores taps; OnTouchEnd clears it again once the StartOptions UI
	/// input wait is off.
	/// </summary>
	bool Options_Flag;

	GameObject Obj_EDText_Money;

	/// <summary>
	/// Seconds since app start, copied from StartOptions.AdWaitTime_Base. It splits the OtherApp
	/// tap between its early interstitial path and its later analytics-only path.
	/// </summary>
	float AdWaitTime;

	/// <summary>
	/// Design size in pixels and pixels per world unit; Update fits this 640x960 area to the
	/// screen.
	/// </summary>
	float cam_width = 640;
	float cam_height = 960;
	float pixelPerUnit = 100f;

	void Awake()
	{
		// バナー広告マネージャー：全シーンで使用
		if(GameObject.Find("AdMobManager(Clone)") == null)
		{
			GameObject admobmanager;
			Vector3 pos = new Vector3(0, 0, 0);
			// The existence check above relies on Instantiate naming the copy
			// "AdMobManager(Clone)". Renaming the prefab or the instance would create an extra
			// manager every time this scene loads.
			admobmanager = (GameObject)Resources.Load("Prefabs/AdMobManager");
			Instantiate(admobmanager, pos, Quaternion.identity);
		}
	}

	// Use this for initialization
	void Start () {

		// Found by name. Its StartOptions supplies the ad wait time, ending flags, review flag,
		// store URLs and the UI input-wait flag used throughout this class.
		UIObj = GameObject.Find("UI");

		AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;

		// The enum name, such as "Japanese" or "ChineseTraditional", chooses which text set the
		// switch below enables.
		string check = Application.systemLanguage.ToString();
		GameObject Word_SuccessfulEscape 			= GameObject.Find("Word_SuccessfulEscape");
		GameObject Word_SuccessfulEscape_JA_CN 		= GameObject.Find("Word_SuccessfulEscape_JA_CN");
		GameObject Word_SuccessfulEscape_KR			= GameObject.Find("Word_SuccessfulEscape_KR");
		GameObject Word_SuccessfulEscape_zh_TW 		= GameObject.Find("Word_SuccessfulEscape_zh_TW");
		GameObject Word_Congratulations 			= GameObject.Find("Word_Congratulations");
		GameObject Word_Congratulations_KR 			= GameObject.Find("Word_Congratulations_KR");
		GameObject Word_Congratulations_zh 			= GameObject.Find("Word_Congratulations_zh");
		GameObject Word_ThankYou 					= GameObject.Find("Word_ThankYou");
		GameObject Word_ThankYou_KR 				= GameObject.Find("Word_ThankYou_KR");
		GameObject Word_ThankYou_zh_CN 				= GameObject.Find("Word_ThankYou_zh_CN");
		GameObject Word_ThankYou_zh_TW				= GameObject.Find("Word_ThankYou_zh_TW");

		// All eleven text renderers are hidden first. Each switch case then enables exactly three:
		// one escape, one congratulations and one thank-you text.
		Word_SuccessfulEscape			.GetComponent<Renderer>().enabled = false;
		Word_SuccessfulEscape_JA_CN		.GetComponent<Renderer>().enabled = false;
		Word_SuccessfulEscape_KR		.GetComponent<Renderer>().enabled = false;
		Word_SuccessfulEscape_zh_TW		.GetComponent<Renderer>().enabled = false;
		Word_Congratulations			.GetComponent<Renderer>().enabled = false;
		Word_Congratulations_KR			.GetComponent<Renderer>().enabled = false;
		Word_Congratulations_zh			.GetComponent<Renderer>().enabled = false;
		Word_ThankYou					.GetComponent<Renderer>().enabled = false;
		Word_ThankYou_KR				.GetComponent<Renderer>().enabled = false;
		Word_ThankYou_zh_CN				.GetComponent<Renderer>().enabled = false;
		Word_ThankYou_zh_TW				.GetComponent<Renderer>().enabled = false;

		// Japanese and both simplified Chinese cases share the JA_CN escape text. Plain "Chinese"
		// is treated as simplified. Any other language falls to the default set.
		switch (check) {
		case "Japanese":
			Word_SuccessfulEscape_JA_CN		.GetComponent<Renderer>().enabled = true;
			Word_Congratulations			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou					.GetComponent<Renderer>().enabled = true;
			break;
		case "Korean":
			Word_SuccessfulEscape_KR		.GetComponent<Renderer>().enabled = true;
			Word_Congratulations_KR			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou_KR				.GetComponent<Renderer>().enabled = true;
			break;
		case "Chinese":
			Word_SuccessfulEscape_JA_CN		.GetComponent<Renderer>().enabled = true;
			Word_Congratulations_zh			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou_zh_CN				.GetComponent<Renderer>().enabled = true;
			break;
		case "ChineseSimplified":
			Word_SuccessfulEscape_JA_CN		.GetComponent<Renderer>().enabled = true;
			Word_Congratulations_zh			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou_zh_CN				.GetComponent<Renderer>().enabled = true;
			break;
		case "ChineseTraditional":
			Word_SuccessfulEscape_zh_TW		.GetComponent<Renderer>().enabled = true;
			Word_Congratulations_zh			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou_zh_TW				.GetComponent<Renderer>().enabled = true;
			break;
		default:
			Word_SuccessfulEscape			.GetComponent<Renderer>().enabled = true;
			Word_Congratulations			.GetComponent<Renderer>().enabled = true;
			Word_ThankYou					.GetComponent<Renderer>().enabled = true;
			break;
		}

		if (UIObj != null)
		{
			// The flag is consumed here. The first ending keeps only its language-matched art
			// active (jp for Japanese, us otherwise) and hides both second-ending renderers.
			if(UIObj.GetComponent<StartOptions>().EndingFlag1)
			{
				UIObj.GetComponent<StartOptions>().EndingFlag1 = false;
				if(check == "Japanese")
				{
					GameObject.Find("ending_us").GetComponent<Transform>().gameObject.SetActive(false);
				}
				else
				{
					GameObject.Find("ending_jp").GetComponent<Transform>().gameObject.SetActive(false);
				}
				GameObject.Find("ending2_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending2_us").GetComponent<Renderer>().enabled = false;
			}
			// The same as the first ending, mirrored for the second: the other-language "ending2"
			// object is deactivated and both first-ending renderers are hidden.
			if(UIObj.GetComponent<StartOptions>().EndingFlag2)
			{
				UIObj.GetComponent<StartOptions>().EndingFlag2 = false;
				if(check == "Japanese")
				{
					GameObject.Find("ending2_us").GetComponent<Transform>().gameObject.SetActive(false);
				}
				else
				{
					GameObject.Find("ending2_jp").GetComponent<Transform>().gameObject.SetActive(false);
				}
				GameObject.Find("ending_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending_us").GetComponent<Renderer>().enabled = false;
			}

			// Started by name, so StopCoroutine("ReviewAskOpen") could cancel it before the delay
			// ends.
			StartCoroutine("ReviewAskOpen");
		}
	}

	IEnumerator ReviewAskOpen()
	{
		yield return new WaitForSeconds(2.5f);
		// Only raises the flag on StartOptions; anything that reacts to it lives there.
		UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
	}

	// フォーカスアウト
	void OnApplicationPause(bool pauseStatus)
	{
		// True means the app went to the background. The counter is incremented and its running
		// total is sent under the shared "Ending" event name; the dictionary key tells the scene's
		// events apart.
		if( pauseStatus == true )
		{
			// An Start アナリティクス用変数
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo++;
			string TutoName = "Ending";
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("AnEnding_BackGo",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo);
			Analytics.CustomEvent(TutoName, dic);

			Debug.Log("バックグランドに移行したよ");
		}
		else
		{
			Debug.Log("バックグランドから復帰したよ");

			// With int arguments the upper bound is excluded, so check is 0 or 1. About half of
			// the resumes try an interstitial, on Android or iOS only; other platforms just log.
			var check = Random.Range(0, 2);
			Debug.Log ("Rand:"+check);
			if(check == 1) {
				// 実機だった場合、admobを使用
				if (Application.platform == RuntimePlatform.Android) {
					// Depends on the AdMobManager clone created in Awake still being present.
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
					// An Start アナリティクス用変数
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun++;
					string TutoName2 = "Ending";
					Dictionary<string, object> dic2 = new Dictionary<string, object>();
					dic2.Add("AnEnding_BackRetrun",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun);
					Analytics.CustomEvent(TutoName2, dic2);
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
					// An Start アナリティクス用変数
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun++;
					string TutoName2 = "Ending";
					Dictionary<string, object> dic2 = new Dictionary<string, object>();
					dic2.Add("AnEnding_BackRetrun",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun);
					Analytics.CustomEvent(TutoName2, dic2);
				} else {
					Debug.Log ("インタースティシャル広告実行タイミング");
				}
			}

		}
	}

	/// <summary>
	/// Recomputed every frame so resizes and rotations are picked up. Example at 1080x1920: the
	/// window aspect 1.78 exceeds the target 1.5, so the width-fit branch runs. scale = 640/1080 ≈
	/// 0.593 and height = 960/(1920×0.593) ≈ 0.844, giving bars of about 0.078 at the top and
	/// bottom. At 1536x2048 the aspect is 1.33, so the height fit gives width 0.889 and side bars
	/// of 0.056.
	/// </summary>
	void Update () {


		// ターゲットアスペクト
		float target_aspect = cam_height / cam_width;
		// ウィンドウのアスペクト
		float window_aspect = (float)Screen.height / Screen.width;

		// Half the design height in world units: 960 / 2 / 100 = 4.8.
		cam.orthographicSize = cam_height / 2.0f / pixelPerUnit;

		// 分岐、現在のウィンドウサイズがターゲットサイズより横長だった場合
		if (target_aspect > window_aspect) {
			// ビューポートから求める、目的のサイズに合わせるために必要なスケール
			float scale = cam_height / Screen.height;
			// ビューポートから求める、スケール適応したウィンドウのサイズに合わせるために必要なWidth
			float wid = cam_width / (Screen.width * scale);
			// ビューポートに変換した結果、左右に余るため、半分にして左右に振り分けています
			cam.rect = new Rect((1.0f - wid) / 2.0f, 0.0f, wid, 1.0f);
		} else
		// 分岐、ターゲットサイズのほうが横長だった場合(もしくは同じサイズだった場合)
		{
			// ビューポートから求める、目的のサイズに合わせるために必要なスケール
			float scale = cam_width / Screen.width;
			// ビューポートから求める、スケール適応したウィンドウのサイズに合わせるために必要なHeight
			float hei = cam_height / (Screen.height * scale);
			// ビューポートに変換した結果、上下に余るため、半分にして上下に振り分けています
			cam.rect = new Rect(0.0f, (1.0f - hei) / 2.0f, 1.0f, hei);
		}

	}


    /// <summary>
    /// Each subscription here is paired with a removal in OnDisable. Without the removal, a
    /// disabled or destroyed Ending would keep receiving touch events.
    /// </summary>
    void OnEnable ()
    {
        // Eventの登録.
        TouchManager.Instance.Drag            += OnSwipe;
        TouchManager.Instance.TouchStart      += OnTouchStart;
        TouchManager.Instance.TouchEnd      += OnTouchEnd;
        TouchManager.Instance.FlickStart      += OnFlickStart;
        TouchManager.Instance.FlickComplete   += OnFlickComplete;
    }

    /// <summary>
    /// Skips unsubscribing when TouchManager.Instance is null.
    /// </summary>
    void OnDisable ()
    {
        // Eventの登録を解除.
        if (TouchManager.Instance != null) {
            TouchManager.Instance.Drag            -= OnSwipe;
            TouchManager.Instance.TouchStart      -= OnTouchStart;
            TouchManager.Instance.TouchEnd      -= OnTouchEnd;
            TouchManager.Instance.FlickStart      -= OnFlickStart;
            TouchManager.Instance.FlickComplete   -= OnFlickComplete;
        }
    }
    
    /// <summary>
    /// Logs the press position and clears FlickFlag, so each new touch starts with no flick.
    /// </summary>
    void OnTouchStart (object sender, CustomInputEventArgs e)
    {
        string msg = string.Format("OnTouchStart X={0} Y={1}",
                                   e.Input.ScreenPosition.x,
                                   e.Input.ScreenPosition.y);
        Debug.Log(msg);

        FlickFlag = false;

	}

	void OnTouchEnd (object sender, CustomInputEventArgs e)
	{
        string msg = string.Format("OnTouchEnd X={0} Y={1}",e.Input.ScreenPosition.x,
                                   e.Input.ScreenPosition.y);
		Debug.Log(msg);

		// Taps are dropped while any of the three input blocks is set. The Options_Flag reset at
		// the end of the method still runs.
		if(Options_Flag == false && InputWait_Flag == false && UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false)
		{
			bool goback = false;
			// タップ座標格納用
			aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// ヒットしたオブジェクト
			Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);

			// colliderArr holds every 2D collider at the tapped world point; if it is empty,
			// nothing is dispatched.
			for (int i = 0; i < colliderArr.Length; i++)
			{
				Debug.Log("colliderArr" + colliderArr.Length + ":"  + colliderArr[i].name);
			}

			if(colliderArr.Length >= 1)
			{
				GameObject aTouchedObject;
				aTouchedObject = null;

				// If the first hit is "BottomScreen", "move_0" or "move_1" and something else was
				// also hit, the second collider becomes the target. Example: hits [BottomScreen,
				// Share] dispatch Share, but a lone BottomScreen hit falls to the default case.
				if((colliderArr.Length >= 2 && colliderArr[0].name == "BottomScreen") || (colliderArr.Length >= 2 && colliderArr[0].name == "move_0") || (colliderArr.Length >= 2 && colliderArr[0].name == "move_1"))
				{
					aTouchedObject = colliderArr[1].transform.gameObject;
					Debug.Log("実行："+ aTouchedObject.name);
				}
				else
				{
					aTouchedObject = colliderArr[0].transform.gameObject;
					Debug.Log("実行："+ aTouchedObject.name);
				}


				// 説明が開いていたら処理を終了
				if(DescriptionFlag)
				{
					// While a description is open, every tap is consumed; only "DescriptionEnd"
					// closes it. The early return also skips the Options_Flag reset below.
					if( aTouchedObject.name == "DescriptionEnd"  )
					{
						goback = true;
						DescriptionFlag = false;						// 説明を閉じる
						DescriptionObj.GetComponent<Transform>().gameObject.SetActive (false);
						SoundManager.Instance.PlaySE(SE_CLICK);
					}
					return;
				}

				// Target names must match scene object names exactly; any unlisted name does
				// nothing.
				switch (aTouchedObject.name)
				{
				// Android opens a single store URL, while iOS picks the JP or US URL by system
				// language. Other platforms open nothing but still count the tap and play the
				// click.
				case "ApplyCheck":

					// An Start アナリティクス用
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck++;
					string TutoName1 = "Ending";
                    Dictionary<string, object> dic1 = new Dictionary<string, object>();
					dic1.Add("AnEnding_ApplyCheck",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck);
					Analytics.CustomEvent(TutoName1, dic1);

					if(Application.platform == RuntimePlatform.Android)
					{
						Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_AURL);
					}
					else if(Application.platform == RuntimePlatform.IPhonePlayer)
					{
						string check = Application.systemLanguage.ToString();
						if(check == "Japanese")
						{
							Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_JP);
						}
						else
						{
							Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_US);
						}
					}

					goback = true;

					// 通常動作時
					SoundManager.Instance.PlaySE(SE_CLICK);
					break;

				case "OtherApp":

					// Once realtimeSinceStartup reaches AdWaitTime, the tap only records the
					// OtherApp and UnityAds counters and plays the click. Example: with AdWaitTime
					// 30, a tap at 45 seconds takes this path.
					if(Time.realtimeSinceStartup >= AdWaitTime)
					{
						// An Start アナリティクス用
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp++;
						string TutoName2 = "Ending";
						Dictionary<string, object> dic2 = new Dictionary<string, object>();
						dic2.Add("AnEnding_OtherApp",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
						Analytics.CustomEvent(TutoName2, dic2);

						Debug.Log ("UnityAds実行タイミング");

						// UnityAds再生
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds++;
						string TutoName3 = "Ending";
						Dictionary<string, object> dic3 = new Dictionary<string, object>();
						dic3.Add("AnEnding_UnityAds",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds);
						Analytics.CustomEvent(TutoName3, dic3);

						goback = true;

						// 通常動作時
						SoundManager.Instance.PlaySE(SE_CLICK);
					}
					else
					{
						// 実機だった場合、admobを使用
						if (Application.platform == RuntimePlatform.Android) {
							// Before AdWaitTime (for example a tap at 12 seconds with AdWaitTime
							// 30), Android and iOS show an AdMob interstitial and count OtherApp;
							// other platforms only log.
							GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
							// An Start アナリティクス用
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp++;
							string TutoName3 = "Ending";
							Dictionary<string, object> dic3 = new Dictionary<string, object>();
							dic3.Add("AnEnding_OtherApp",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
							Analytics.CustomEvent(TutoName3, dic3);

						} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
							GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
							// An Start アナリティクス用
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp++;
							string TutoName3 = "Ending";
							Dictionary<string, object> dic3 = new Dictionary<string, object>();
							dic3.Add("AnEnding_OtherApp",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
							Analytics.CustomEvent(TutoName3, dic3);
						} else {
							Debug.Log ("インタースティシャル広告実行タイミング");
						}
						goback = true;

						// 制限中の動作時
						SoundManager.Instance.PlaySE(SE_CLICK);
					}
					break;

				case "Share":

					// An Start アナリティクス用
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share++;
					string TutoName4 = "Ending";
					Dictionary<string, object> dic4 = new Dictionary<string, object>();
					dic4.Add("AnEnding_Share",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share);
					Analytics.CustomEvent(TutoName4, dic4);

					// Sharing itself is done by the ShareManager found by name.
					GameObject.Find("ShareManager").GetComponent<ShareManager>().Share();
					goback = true;

					// 通常動作時
					SoundManager.Instance.PlaySE(SE_CLICK);
					break;

				case "ToTitle":

					// An Start アナリティクス用
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle++;
					string TutoName5 = "Ending";
					Dictionary<string, object> dic5 = new Dictionary<string, object>();
					dic5.Add("AnEnding_ToTitle",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle);
					Analytics.CustomEvent(TutoName5, dic5);

					// The ReturnTitle component on the "ToTitle" object performs the return; no
					// click sound is played for this case.
					GameObject.Find("ToTitle").GetComponent<ReturnTitle>().TitleBack();
					goback = true;

					break;

				default:
					break;
				}
			}
		}
		// Runs after every tap, including ignored ones. Once the UI input wait is off,
		// Options_Flag clears so the next tap is handled.
		if(UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false) {
			Options_Flag = false;
		}
		Debug.Log ("Options_Flag:"+ Options_Flag);
	}

    /// <summary>
    /// Formats the drag position and delta rounded to whole pixels.
    /// </summary>
    void OnSwipe (object sender, CustomInputEventArgs e) {
        string msg = string.Format("OnSwipe Pos[{0},{1}] Move[{2},{3}]",
                                   e.Input.ScreenPosition.x.ToString("0"),
                                   e.Input.ScreenPosition.y.ToString("0"),
                                   e.Input.DeltaPosition.x.ToString("0"),
                                   e.Input.DeltaPosition.y.ToString("0"));
    }

    /// <summary>
    /// Logs direction, speed, acceleration and elapsed time to three decimals, then marks that a
    /// flick is in progress.
    /// </summary>
    void OnFlickStart (object sender, FlickEventArgs e) {
        string msg = string.Format("OnFlickStart [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]",
                                   e.Direction,
                                   e.Speed.ToString("0.000"),
                                   e.Acceleration.ToString("0.000"),
                                   e.ElapsedTime.ToString("0.000"));
        Debug.Log(msg);

        FlickFlag = true;

    }

    /// <summary>
    /// A finished flick closes an open description panel and returns early, which leaves FlickFlag
    /// set; otherwise it just clears FlickFlag.
    /// </summary>
    void OnFlickComplete (object sender, FlickEventArgs e) {
        string msg = string.Format("OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]",
                                   e.Direction,
                                   e.Speed.ToString("0.000"),
                                   e.Acceleration.ToString("0.000"),
                                   e.ElapsedTime.ToString("0.000"));
        Debug.Log(msg);

		//もし何かを説明している状態だったら
		if(DescriptionFlag)
		{
			DescriptionFlag = false;						// 説明を閉じる
			DescriptionObj.GetComponent<Transform>().gameObject.SetActive (false);
			SoundManager.Instance.PlaySE(SE_CLICK);

			return;
		}

		FlickFlag = false;
	}

}
