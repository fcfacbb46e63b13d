/*
 * Drives the title screen. Awake picks the word sprites for the system language, dims the
 * load-game sprites when no save flag is stored, and creates the ad manager once. Start reads the
 * ad wait threshold, records analytics and launches the NowLoading coroutine. NowLoading may show
 * a one-in-a-thousand launch interstitial, then hides the loading overlay and the cautions and
 * sets NowLoading_EndFlag, which gates the OtherApp and CaldatixLogo tap handlers.
 * OnApplicationPause counts moves to the background and may show an interstitial on return. Update
 * hides tapped highlight sprites two seconds later and, every frame, fits the camera viewport to a
 * fixed 640 by 960 area with letterbox or pillarbox bars.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// OtherApp writes the highlight timer fields through the Title component found on the object named
/// TitleManager, so this component is expected on that object for its own Update to see them.
/// </summary>
public class Title : MonoBehaviour {

    /// <summary>
    /// Every Update overwrites this camera's orthographicSize and viewport rect, so it must be
    /// assigned in the Inspector or Update throws on the first frame.
    /// </summary>
    public Camera cam;              //viewport矩形を書き換える対象のカメラ

    /// <summary>
    /// Width and height of the fixed play area in pixels; their ratio 960 / 640 = 1.5 is the aspect
    /// Update fits the viewport to.
    /// </summary>
    private float cam_width = 640.0f;    //カメラが写す横幅　とりあえず640pixel
    private float cam_height = 960.0f;   //カメラが写す縦幅　とりあえず行けると思ったが足りなかったので960pixel
    /// <summary>
    /// Converts pixels to world units: Update sets orthographicSize to half the height divided by
    /// this, 480 / 100 = 4.8 units.
    /// </summary>
    private float pixelPerUnit = 100f;  //1unit何pixelか　本来Unityの挙動から計算してやる必要があるが
                                        //わかってる場合はこっちの方が使いやすいと思ったので100pixelとしてます

    private bool Interstitial_firstNotFlag;       //インタースティシャル広告を再生するかどうか。起動時再生は１回でいいので、そのためのフラグ。

    /// <summary>
    /// Seconds since launch, copied in Start from StartOptions.AdWaitTime_Base; OtherApp and the
    /// resume handler compare Time.realtimeSinceStartup against it to choose their branch.
    /// </summary>
    private float AdWaitTime;             //広告のインターバル

    /// <summary>
    /// OtherApp sets this pair with the tap time; Update clears both and hides select_Other once
    /// two seconds have passed.
    /// </summary>
    public bool OtherSelect_OffFlag;       //他社でもっと遊ぶの表示をオフにしたか
    public float OtherSelect_OffTime;      //他社でもっと遊ぶの表示をオフにした時間

    /// <summary>
    /// Update hides select_Share and clears both fields once two seconds have passed since
    /// ShareSelect_OffTime.
    /// </summary>
    public bool ShareSelect_OffFlag;       //シェアの表示をオフにしたか
    public float ShareSelect_OffTime;      //シェアの表示をオフにした時間

    private float NowLoading_Time;        //NowLoding表示から何秒で表示を消すかの時間
    /// <summary>
    /// OtherApp and CaldatixLogo ignore taps until this is true, so it must only be set after the
    /// overlay and cautions are hidden.
    /// </summary>
    public bool NowLoading_EndFlag;       //NowLoading終了フラグ。

    /// <summary>
    /// Set when the launch ad roll hits, or by Start when the title is reached 30 seconds or more
    /// after launch; NowLoading only rolls while it is false.
    /// </summary>
    public bool FirstAd_Flag;               //起動時広告を再生したかフラグ

    /// <summary>
    /// Found by name in Awake; Start, OtherApp and CaldatixLogo read StartOptions from it, so an
    /// object named UI must be in the scene before Awake runs.
    /// </summary>
    private GameObject UIObj;
    /// <summary>
    /// Both caution objects are found in Awake while still active, since GameObject.Find skips
    /// inactive objects; NowLoading later deactivates them through these cached references.
    /// </summary>
    private GameObject Obj_PlayingCaution;      //注意書き用のGameObject
    private GameObject Obj_PlayingCaution2;     //注意書き用のGameObject

    //NowLoading終了　バナー広告取得開始
    IEnumerator NowLoading()
    {
        // Waits NowLoading_Time seconds of scaled game time before deciding on the launch ad and
        // ending the loading screen.
        yield return new WaitForSeconds(NowLoading_Time);   //指定した時間待つ

        //*起動時広告*//
        if (!FirstAd_Flag)      //フラグがfalseであれば、起動時広告を再生
        {
            // Range with int arguments excludes the upper bound, so num is 0 to 999 and the roll
            // hits only on 1, a 1 in 1000 chance.
            int num = UnityEngine.Random.Range(0, 1000);
            Debug.Log("Rand:" + num);
            if (num == 1)
            {
                // The iPhone and Android branches take the same steps; any other platform, such as
                // the editor, only logs.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // Relies on the AdMobManager instance created in Awake still existing under
                    // its (Clone) name; if Find returns null here the call throws.
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    //▼アナリティクス
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;       //起動時広告
                    // The counter is incremented first, so the event reports the new total rather
                    // than the previous one.
                    Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd } });
                    //▲アナリティクス
                }
                else if (Application.platform == RuntimePlatform.Android)
                {
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    //▼アナリティクス
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;       //起動時広告
                    Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd } });
                    //▲アナリティクス
                }
                else
                {
                    Debug.Log("初回2 インタースティシャル広告実行タイミング");
                }
                // Set only after a hit, so a missed roll leaves the flag false for this instance.
                FirstAd_Flag = true;       //フラグをたてる
            }
        }

        // Find only returns active objects, so NowLoading must still be active at this point; if
        // it is already inactive Find returns null and the lines below, including setting
        // NowLoading_EndFlag, never run.
        GameObject.Find("NowLoading").SetActive(false); //なぜかNowLoadingが消えない時がある。そのために消す処理を入れておく
        Obj_PlayingCaution.SetActive(false);            //NowLoadingが消えるとき、注意書きも消す。
        Obj_PlayingCaution2.SetActive(false);           //NowLoadingが消えるとき、2ページ目の注意書きも消す。
        NowLoading_EndFlag = true;                      //ロード終了
    }

    /// <summary>
    /// Runs before Start, so UIObj and the single AdMobManager exist by the time Start and
    /// NowLoading use them.
    /// </summary>
    private void Awake()
    {
        UIObj = GameObject.Find("UI");
        Obj_PlayingCaution = GameObject.Find("PlayingCaution");        //注意書き用のGameObject
        Obj_PlayingCaution2 = GameObject.Find("PlayingCaution2");       //注意書き用のGameObject
        //文言表示制御
        string sys_language = Application.systemLanguage.ToString();
        // The language enum's name is compared as a string: Japanese turns on the NendAdBanner
        // child under UI, and every other language hides the two caution sprites instead.
        if(sys_language == "Japanese")
        {
            //ネンド広告表示
            GameObject NendObj = UIObj.transform.Find("NendAdBanner").gameObject;
            NendObj.SetActive(true);
        }
        else
        {
            // Only the renderers are turned off; the objects stay active until NowLoading
            // deactivates them.
            Obj_PlayingCaution.GetComponent<Renderer>().enabled = false;
            Obj_PlayingCaution2.GetComponent<Renderer>().enabled = false;
        }


        bool sdFlag = false;
        // GetInt returns 0 for a missing key, and Convert.ToBoolean maps 0 to false and any other
        // value to true, so a first launch counts as having no save.
        sdFlag = Convert.ToBoolean(PlayerPrefs.GetInt("ToDataSaved_Flag"));    //Playerprefsと派生変数同期
        Debug.Log("ToDataSaved_Flag:"+sdFlag);
        
        //文言制御
        GameObject WordEscG = GameObject.Find("Word_EscapeGame");   //Word_EscapeGame
        // Each of these names must match an active object in the scene; a missing one makes Find
        // return null and its renderer line below throws.
        GameObject WordEscG_JA = GameObject.Find("Word_EscapeGame_JA");   //Word_EscapeGame ja
        GameObject WordEscG_KR = GameObject.Find("Word_EscapeGame_KR");   //Word_EscapeGame ko
        GameObject WordEscG_zh_CN = GameObject.Find("Word_EscapeGame_zh_CN");   //Word_EscapeGame zh_CN
        GameObject WordEscG_zh_TW = GameObject.Find("Word_EscapeGame_zh_TW");   //Word_EscapeGame zh_TW
        GameObject WordSimEscS = GameObject.Find("Word_SimpleEscapeSeries");   //Word_SimpleEscapeSeries
        GameObject WordSimEscS_JA = GameObject.Find("Word_SimpleEscapeSeries_JA");   //Word_SimpleEscapeSeries ja
        GameObject WordSimEscS_KR = GameObject.Find("Word_SimpleEscapeSeries_KR");   //Word_SimpleEscapeSeries ko
        GameObject WordSimEscS_zh_CN = GameObject.Find("Word_SimpleEscapeSeries_zh_CN");   //Word_SimpleEscapeSeries zh_CN
        GameObject WordSimEscS_zh_TW = GameObject.Find("Word_SimpleEscapeSeries_zh_TW");   //Word_SimpleEscapeSeries zh_TW
        GameObject WordTitle = GameObject.Find("Word_Title");   //Word_Title
        GameObject WordTitle_JA = GameObject.Find("Word_Title_JA");   //Word_Title ja
        GameObject WordTitle_KR = GameObject.Find("Word_Title_KR");   //Word_Title ko
        GameObject WordTitle_zh_CN = GameObject.Find("Word_Title_zh_CN");   //Word_Title zh_CN
        GameObject WordTitle_zh_TW = GameObject.Find("Word_Title_zh_TW");   //Word_Title_zh_TW
        GameObject WordGameStart = GameObject.Find("Word_GameStart");   //Word_GameStart
        GameObject WordGameStart_KR = GameObject.Find("Word_GameStart_KR");   //Word_GameStart_KR
        GameObject WordGameStart_zh_CN = GameObject.Find("Word_GameStart_zh_CN");   //Word_GameStart_zh_CN
        GameObject WordGameStart_zh_TW = GameObject.Find("Word_GameStart_zh_TW");   //Word_GameStart_zh_TW
        GameObject WordLoadGame = GameObject.Find("Word_LoadGame");   //Word_LoadGame
        GameObject WordLoadGame_KR = GameObject.Find("Word_LoadGame_KR");   //Word_LoadGame
        GameObject WordLoadGame_zh_CN = GameObject.Find("Word_LoadGame_zh_CN");   //Word_LoadGame
        GameObject WordLoadGame_zh_TW = GameObject.Find("Word_LoadGame_zh_TW");   //Word_LoadGame
        // Every variant is hidden first, so that after the switch below exactly one sprite per
        // text is visible.
        WordEscG.GetComponent<Renderer>().enabled = false;
        WordEscG_JA.GetComponent<Renderer>().enabled = false;
        WordEscG_KR.GetComponent<Renderer>().enabled = false;
        WordEscG_zh_CN.GetComponent<Renderer>().enabled = false;
        WordEscG_zh_TW.GetComponent<Renderer>().enabled = false;
        WordSimEscS.GetComponent<Renderer>().enabled = false;
        WordSimEscS_JA.GetComponent<Renderer>().enabled = false;
        WordSimEscS_KR.GetComponent<Renderer>().enabled = false;
        WordSimEscS_zh_CN.GetComponent<Renderer>().enabled = false;
        WordSimEscS_zh_TW.GetComponent<Renderer>().enabled = false;
        WordTitle.GetComponent<Renderer>().enabled = false;
        WordTitle_JA.GetComponent<Renderer>().enabled = false;
        WordTitle_KR.GetComponent<Renderer>().enabled = false;
        WordTitle_zh_CN.GetComponent<Renderer>().enabled = false;
        WordTitle_zh_TW.GetComponent<Renderer>().enabled = false;
        WordGameStart.GetComponent<Renderer>().enabled = false;
        WordGameStart_KR.GetComponent<Renderer>().enabled = false;
        WordGameStart_zh_CN.GetComponent<Renderer>().enabled = false;
        WordGameStart_zh_TW.GetComponent<Renderer>().enabled = false;
        WordLoadGame.GetComponent<Renderer>().enabled = false;
        WordLoadGame_KR.GetComponent<Renderer>().enabled = false;
        WordLoadGame_zh_CN.GetComponent<Renderer>().enabled = false;
        WordLoadGame_zh_TW.GetComponent<Renderer>().enabled = false;
        // Each case enables one sprite per text; Japanese has no start and load sprites of its own
        // and uses the default ones, and Chinese and ChineseSimplified share the zh_CN set.
        switch (sys_language)
        {
            case "Japanese":
                WordEscG_JA.GetComponent<Renderer>().enabled = true;
                WordSimEscS_JA.GetComponent<Renderer>().enabled = true;
                WordTitle_JA.GetComponent<Renderer>().enabled = true;
                WordGameStart.GetComponent<Renderer>().enabled = true;
                WordLoadGame.GetComponent<Renderer>().enabled = true;
                break;
            case "Korean":
                WordEscG_KR.GetComponent<Renderer>().enabled = true;
                WordSimEscS_KR.GetComponent<Renderer>().enabled = true;
                WordTitle_KR.GetComponent<Renderer>().enabled = true;
                WordGameStart_KR.GetComponent<Renderer>().enabled = true;
                WordLoadGame_KR.GetComponent<Renderer>().enabled = true;
                break;
            case "Chinese":
                WordEscG_zh_CN.GetComponent<Renderer>().enabled = true;
                WordSimEscS_zh_CN.GetComponent<Renderer>().enabled = true;
                WordTitle_zh_CN.GetComponent<Renderer>().enabled = true;
                WordGameStart_zh_CN.GetComponent<Renderer>().enabled = true;
                WordLoadGame_zh_CN.GetComponent<Renderer>().enabled = true;
                break;
            case "ChineseSimplified":
                WordEscG_zh_CN.GetComponent<Renderer>().enabled = true;
                WordSimEscS_zh_CN.GetComponent<Renderer>().enabled = true;
                WordTitle_zh_CN.GetComponent<Renderer>().enabled = true;
                WordGameStart_zh_CN.GetComponent<Renderer>().enabled = true;
                WordLoadGame_zh_CN.GetComponent<Renderer>().enabled = true;
                break;
            case "ChineseTraditional":
                WordEscG_zh_TW.GetComponent<Renderer>().enabled = true;
                WordSimEscS_zh_TW.GetComponent<Renderer>().enabled = true;
                WordTitle_zh_TW.GetComponent<Renderer>().enabled = true;
                WordGameStart_zh_TW.GetComponent<Renderer>().enabled = true;
                WordLoadGame_zh_TW.GetComponent<Renderer>().enabled = true;
                break;
            default:
                WordEscG.GetComponent<Renderer>().enabled = true;
                WordSimEscS.GetComponent<Renderer>().enabled = true;
                WordTitle.GetComponent<Renderer>().enabled = true;
                WordGameStart.GetComponent<Renderer>().enabled = true;
                WordLoadGame.GetComponent<Renderer>().enabled = true;
                break;
        }

        // Dims all four load-game sprites to alpha 0.25 when no save flag is stored, whichever one
        // is visible; the Japanese case shares the default sprite, so it is covered too.
        if (!sdFlag)
        {
            WordLoadGame.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.25f);  //透過を25%にする
            WordLoadGame_KR.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.25f);  //透過を25%にする
            WordLoadGame_zh_CN.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.25f);  //透過を25%にする
            WordLoadGame_zh_TW.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.25f);  //透過を25%にする
        }

        //広告作成
        if (GameObject.Find("AdMobManager(Clone)") == null)
        {
            //初回起動時のみ実行
            GameObject AdMobManagerObj;
            // Because of the Find check above, a new AdMobManager is created only when none named
            // AdMobManager(Clone) is found, so returning to the title does not add a second one
            // while the first still exists.
            Vector3 AdMobManagerPos = new Vector3(0, 0, 0);
            // Resources.Load needs the prefab at Resources/Prefabs/AdMobManager; Instantiate names
            // the copy with the (Clone) suffix that the lookups in this class search for.
            AdMobManagerObj = (GameObject)Resources.Load("Prefabs/AdMobManager");
            Instantiate(AdMobManagerObj, AdMobManagerPos, Quaternion.identity);
        }
    }

	// Use this for initialization
	void Start () {
        // AdWaitTime_Base is treated as seconds since launch, because every use of AdWaitTime
        // compares it with Time.realtimeSinceStartup.
        AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;//広告待機時間　秒
        Debug.Log("実行時間：" + Time.realtimeSinceStartup);

        // This check runs before AnTitle_Init is incremented below, so it sees only the count of
        // earlier title visits, not the current one.
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init >= 1){
            UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
        }

        // Reaching the title 30 or more real seconds after launch marks the launch ad as done, so
        // NowLoading skips its roll.
        if (Time.realtimeSinceStartup >= 30f)
        {
            FirstAd_Flag = true;
        }

        OtherSelect_OffFlag = false;
        OtherSelect_OffTime = 0;
        ShareSelect_OffFlag = false;
        ShareSelect_OffTime = 0;
        //▼アナリティクス
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init++;       //タイトル遷移数
            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_Init", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init } });
        //▲アナリティクス
        //バナー広告のshowタイミング調整の為、一旦showしない状態にする
        GameObject.Find("select_NewGame").GetComponent<Renderer>().enabled = false;
        // The four highlight sprites start hidden; OtherApp shows select_Other on a tap and Update
        // hides it again two seconds later.
        GameObject.Find("select_LoadGame").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
        GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;

        //▼アナリティクス
            Analytics.CustomEvent("Portable", new Dictionary<string, object> { { SystemInfo.deviceName, 1 } });
        //▲アナリティクス

        //ロード終了を管理
        StartCoroutine("NowLoading");
	}

    //広告表示中かどうか
    void OnApplicationPause(bool pauseStatus)
    {
        //バックグランドから戻り方を分ける
        //pauseStatus = true：バックグランドに移行
        //pauseStatus = false：バックグランドから復帰
        if (pauseStatus)
        {
            //▼アナリティクス
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo++;
            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo } });
            //▲アナリティクス
            Debug.Log("バックグランドに移行したよ");
        }
        else
        {
            
            // Skipped on the first call, because the flag is only set at the end of this method;
            // every later resume takes the ad path.
            if (Interstitial_firstNotFlag)
            {
                // Range(0, 2) on ints yields 0 or 1, so about half of the resumes go on to the ad
                // logic.
                int num = UnityEngine.Random.Range(0, 2);    //0か1
                Debug.Log("Rand:" + num);
                if (num == 1)
                {
                    Debug.Log("バックグランドから復帰したよ");
                    // Both branches show the interstitial on iPhone and Android; the only
                    // difference is that past AdWaitTime the AnTitle_BackRetrunAd counter is also
                    // recorded.
                    if (Time.realtimeSinceStartup >= AdWaitTime)
                    {
                        //▼アナリティクス
                        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd++;
                        Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd } });
                        //▲アナリティクス

                        if (Application.platform == RuntimePlatform.IPhonePlayer)//100%じゃなくするなら、Application.platform == RuntimePlatform.IPhonePlayer　または Application.platform == RuntimePlatform.Android こっち。という配置に変える。
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            //▼アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun } });
                            //▲アナリティクス
                        }else if (Application.platform == RuntimePlatform.Android)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            //▼アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun } });
                            //▲アナリティクス
                        }else{
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }
                    }
                    else
                    {
                        if (Application.platform == RuntimePlatform.IPhonePlayer)//100%じゃなくするなら、Application.platform == RuntimePlatform.IPhonePlayer　または Application.platform == RuntimePlatform.Android こっち。という配置に変える。
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            //▼アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun } });
                            //▲アナリティクス
                        }
                        else if (Application.platform == RuntimePlatform.Android)
                        {
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                            //▼アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
                            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun } });
                            //▲アナリティクス
                        }
                        else
                        {
                            Debug.Log("インタースティシャル広告実行タイミング");
                        }
                    }
                }

            }
            //他社でもっと遊ぶから復帰時は不可視に
            GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
        }

        //インタースティシャル広告を始め実行して１回目以降の時
        //インタースティシャル広告実行フラグをたてる
        if (Interstitial_firstNotFlag==false)
        {
            Interstitial_firstNotFlag = true;
        }
    }

    //他社でもっと遊ぶボタン押下時
    public void OtherApp()
    {
        // Taps are ignored until NowLoading has finished and set the end flag.
        if (NowLoading_EndFlag)
        {
            Debug.Log("OtherApp");
            Debug.Log("AdWaitTime_Base:" + UIObj.GetComponent<StartOptions>().AdWaitTime_Base);
            Debug.Log("AdWaitTime:" + AdWaitTime);
            Debug.Log("実行時間：" + Time.realtimeSinceStartup);
            // Writes through the Title found on TitleManager, so that object's Update hides
            // select_Other two seconds after the time stored here.
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffFlag = true;       //他社でもっと遊ぶの表示をオフにした　というフラグ
            GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffTime = Time.realtimeSinceStartup;　　　//オフにした時間
            // Past AdWaitTime, the tap plays a sound, shows the highlight and records analytics
            // with no interstitial; before it, the highlight is shown and an interstitial is
            // displayed on iPhone and Android.
            if (Time.realtimeSinceStartup >= AdWaitTime)
            {
                //▼アナリティクス
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads++;       //他社もっと遊ぶボタンを広告表示の方でタップしたページ数
                Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_OtherApp_Ads", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads } });
                //▲アナリティクス
                if (GameObject.Find("SoundTitleManager")!=null)
                {
                    SoundTitleManager.Instance.PlaySE(0);
                }
                else
                {
                    SoundManager.Instance.PlaySE(0);
                }
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;    //表示
                Debug.Log("UnityAds実行タイミング");
                //▼アナリティクス
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds++;       //他社もっと遊ぶボタンを広告表示の方でタップしたページ数
                Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds } });
                //▲アナリティクス
            }
            else
            {
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;    //表示
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    //インタースティシャル広告実行
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    //▼アナリティクス
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page++;       //他社もっと遊ぶボタンを広告表示の方でタップしたページ数
                    Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_OtherApp_Page", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page } });
                    //▲アナリティクス
                }else if (Application.platform == RuntimePlatform.Android)
                {
                    //インタースティシャル広告実行
                    GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                    //▼アナリティクス
                    SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page++;       //他社もっと遊ぶボタンを広告表示の方でタップしたページ数
                    Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_OtherApp_Page", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page } });
                    //▲アナリティクス
                }else{
                    Debug.Log("インタースティシャル広告実行タイミング");
                }
            }
        }
    }

    void Update()
    {
        //押してから２秒後に消えるように
        if (OtherSelect_OffFlag)
        {
            // Example: for a tap at 12.5 s the sprite is hidden on the first frame at or after
            // 14.5 s; realtimeSinceStartup keeps counting even when timeScale is 0.
            if (Time.realtimeSinceStartup >= OtherSelect_OffTime + 2)
            {
                OtherSelect_OffFlag = false;
                OtherSelect_OffTime = 0;
                GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;       //非表示
            }
        }

        if (ShareSelect_OffFlag)
        {
            if (Time.realtimeSinceStartup >= ShareSelect_OffTime + 2)
            {
                ShareSelect_OffFlag = false;
                ShareSelect_OffTime = 0;
                GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;       //非表示
            }
        }

        // 起動解像度から求めたアスペクト比
        float nativeAspect = (float)Screen.height / Screen.width;

        // カメラのアスペクト比
        float cameraAspect = cam_height / cam_width;

        // 要求するorthographicSize
        cam.orthographicSize = (cam_height / 2f) / pixelPerUnit;

        // A target aspect taller than the screen gives side bars. For a 1536x2048 screen,
        // 2048/1536 = 1.333 < 1.5, so required_height = 960/2048 = 0.469 and the width fraction is
        // 640/(1536*0.469) = 0.889, offset 0.056 on each side. Otherwise bars go top and bottom:
        // for 1080x1920, 1.5 < 1.778, required_width = 640/1080 = 0.593, height fraction
        // 960/(1920*0.593) = 0.844, offset 0.078.
        if (cameraAspect > nativeAspect)
        {
            // 要求する高さpixel数を取得
            float required_height = cam_height / Screen.height;

            // 要求する高さpixel数で実際に起動仕得た横幅を割ってやることで
            // 要求するスクリーン幅を求める
            float required_ScreenWidth = cam_width / (Screen.width * required_height);

            // パースする
            cam.rect = new Rect(
                (1f- required_ScreenWidth) / 2f,
                0f,
                required_ScreenWidth,
                1f
            );
        }
        else
        {
            // 要求する横幅pixel数を取得
            float required_width = cam_width / Screen.width;

            // 要求する横幅pixel数で実際に起動仕得た縦幅を割ってやることで
            // 要求するスクリーン高さを求める
            float required_ScreenHeight = cam_height / (Screen.height * required_width);

            // パースする
            cam.rect = new Rect(
                0f,
                (1f - required_ScreenHeight) / 2f,
                1f,
                required_ScreenHeight
            );
        }
    }

    //ヘッダーのロゴを押すとホームページへ移動
    public void CaldatixLogo()
    {
        // Ignored until loading ends; the counter and event are sent before the platform check, so
        // taps on other platforms are counted but open nothing.
        if (NowLoading_EndFlag)
        {
            Debug.Log("CaldatixLogo");
            //▼アナリティクス
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo++;
            Analytics.CustomEvent("Title", new Dictionary<string, object> { { "AnTitle_CaldatixLogo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo } });
            //▲アナリティクス
            if (Application.platform == RuntimePlatform.Android)
            {
                 
                // On Android the single URL Title_CaldatixLogo_AURL from StartOptions is opened.
                if (UIObj != null)
                {
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_AURL);
            }

            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (UIObj != null)
                {
                    // On iPhone a Japanese system language picks the JP URL, and every other
                    // language the US one.
                    string sys_language = Application.systemLanguage.ToString();
                    if(sys_language == "Japanese")
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_JP);
                    }
                    else
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_US);
                    }
                }
            }
        }
    }

    void OnGUI()
    {
    }
}
