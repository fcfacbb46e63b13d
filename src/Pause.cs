/*
 * Runs the in-game pause menu. Update turns UI pause requests and the Cancel button into DoPause
 * or UnPause, which stop or restore Time.timeScale and show or hide the pause panel through
 * ShowPanels. Awake looks up the panel's text objects under the "UI" object, and Start fills them
 * and four hint strings for the system language. When the device is online, Start also launches
 * two coroutines: one fetches server settings into GetServerDatas, and the other waits, then reads
 * them to offer a localized new-release dialog. Public handlers show hint dialogs, save, open
 * store links and request interstitial ads, most of them bumping AnalyticsManager counters and
 * sending a Unity Analytics custom event.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Analytics;

public class Pause : MonoBehaviour {

    //Hint Display
    GameObject Obj_Hint01_ResumeText;
    GameObject Obj_Hint02_ResumeText;
    GameObject Obj_Hint03_ResumeText;
    GameObject Obj_Hint04_ResumeText;
    private ShowPanels showPanels;     //The ShowPanels script used to show and hide UI panels
    /// <summary>
    /// Set only by DoPause and UnPause; Update reads it to decide which way a Cancel press toggles.
    /// </summary>
    private bool isPaused;             //Boolean to check if the game is paused or not
    private StartOptions startScript;  //Start/Options Scriptの参照
    GameObject UIObj;
    GameObject Obj_GamePausedText;
    GameObject Obj_MusicVolText;
    GameObject Obj_SfxVolText;
    GameObject Obj_HintText;
    GameObject Obj_MoreAppsText;
    GameObject Obj_CaldatixAppsText;
    //ヒント用順序
    private string Hint01_Contents;
    /// <summary>
    /// Filled by Start for the current language and read only when the matching hint dialog opens,
    /// so they are null before Start runs.
    /// </summary>
    private string Hint02_Contents;
    private string Hint03_Contents;
    private string Hint04_Contents;

    private bool HintAd_Flag; //ヒントPanelを出す前の広告表示
    /// <summary>
    /// Copied once in Start from StartOptions.AdWaitTime_Base and compared with
    /// Time.realtimeSinceStartup in OptionsMoreApps, so it acts as a threshold in real seconds
    /// since launch; later changes to the base value are not picked up.
    /// </summary>
    private float AdWaitTime = 0f;// 広告実行条件の設定用アタッチ
    
    void Awake() {
        //ShowPanels component of this object
        showPanels = GetComponent<ShowPanels>();

        // StartOptionsのScriptを参照する処理
        startScript = GetComponent<StartOptions>();
        
        // Every lookup below chains .gameObject onto Transform.Find, which returns null for a
        // missing child, so any renamed or moved object in the "UI" hierarchy makes Awake throw
        // and leaves the later fields unset.
        UIObj = GameObject.Find("UI");
            //Hint表示処理
            GameObject PausePanel = UIObj.transform.Find("PausePanel").gameObject;
            GameObject Hint01 = PausePanel.transform.Find("Hint01").gameObject;
            GameObject Hint02 = PausePanel.transform.Find("Hint02").gameObject;
            GameObject Hint03 = PausePanel.transform.Find("Hint03").gameObject;
            GameObject Hint04 = PausePanel.transform.Find("Hint04").gameObject;
            // 子オブジェクト取得メソッドを取得html
            Obj_Hint01_ResumeText = Hint01.transform.Find("Hint01_ResumeText").gameObject;
            Obj_Hint02_ResumeText = Hint02.transform.Find("Hint02_ResumeText").gameObject;
            Obj_Hint03_ResumeText = Hint03.transform.Find("Hint03_ResumeText").gameObject;
            Obj_Hint04_ResumeText = Hint04.transform.Find("Hint04_ResumeText").gameObject;

            //Options表示処理
            Obj_GamePausedText = PausePanel.transform.Find("GamePausedText").gameObject;
            GameObject MusicVolSlider = PausePanel.transform.Find("MusicVolSlider").gameObject;
            Obj_MusicVolText = MusicVolSlider.transform.Find("MusicVolText").gameObject;
            GameObject SfxVolSlider = PausePanel.transform.Find("SfxVolSlider").gameObject;
            Obj_SfxVolText = SfxVolSlider.transform.Find("SfxVolText").gameObject;
            Obj_HintText = PausePanel.transform.Find("HintText").gameObject;
            GameObject MoreApps = PausePanel.transform.Find("MoreApps").gameObject;
            Obj_MoreAppsText = MoreApps.transform.Find("MoreAppsText").gameObject;
            GameObject Advertisement1 = PausePanel.transform.Find("Advertisement1").gameObject;
            Obj_CaldatixAppsText = Advertisement1.transform.Find("CaldatixAppsText").gameObject;
    }

    //ここに言語毎のHintテキストを割り振る
    void Start() {
        // The StartOptions read here and in Update sits on the "UI" object, while startScript is
        // the StartOptions on this object; they are the same component only if this script is
        // attached to "UI".
        AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;
        
        // Both coroutines start only if a network is reachable at Start; offline, no server data
        // is fetched and the release dialog is never offered in this session.
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // StartCoroutine with a string finds the method by name at run time, so renaming
            // either coroutine without changing these strings stops it from starting with no
            // compile error.
            StartCoroutine("Dis_GetServerData");
            StartCoroutine("Dis_NewReleaseDialog");
        }

        // The enum is compared by name, e.g. SystemLanguage.Japanese becomes "Japanese". Every
        // language without a branch, English included, falls through to the last branch.
        string SystemLanguage = Application.systemLanguage.ToString();
        if (SystemLanguage == "Japanese") {
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "白い箱の謎";
            Hint01_Contents = "ハンバーガーに注目してみよう。";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "机の箱の謎";
            Hint02_Contents = "板のネジを外してから、机の下の穴を覗いてみよう。";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "冷蔵庫の謎";
            Hint03_Contents = "乳製品以外のものを入力してみよう。";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "ドアの最後の謎";
            Hint04_Contents = "青は壁の絵、紫はギター、赤はシール、黄は冷蔵庫。そしてチーズの色や形に注目してみよう。";
            Obj_GamePausedText.GetComponent<Text>().text = "GAME OPTIONS";
            Obj_MusicVolText.GetComponent<Text>().text = "Music Volume";
            Obj_SfxVolText.GetComponent<Text>().text = "Effects Volume";
            Obj_HintText.GetComponent<Text>().text = "ヒント一覧";
            Obj_MoreAppsText.GetComponent<Text>().text = "More Apps";
            Obj_CaldatixAppsText.GetComponent<Text>().text = "Ablues脱出ゲーム一覧";
        }
        else if (SystemLanguage == "Korean") {
            // Only the Korean and fallback branches shrink the four hint titles to size 18; the
            // other branches keep the size set on the objects.
            Obj_Hint01_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint02_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint03_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint04_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "하얀 상자의 수수께끼";
            Hint01_Contents = "햄버거에 주목 해 보자.";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "책상의 상자 수수께끼";
            Hint02_Contents = "판의 나사를 분리 한 후 책상 밑의 구멍을 들여다 보자.";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "냉장고의 수수께끼";
            Hint03_Contents = "유제품 이외의 것을 입력 해 보자.";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "문 마지막 수수께끼";
            Hint04_Contents = "파란색 벽 그림,보라색은 기타,빨간색은 씰,노란색은 냉장고. 그리고 치즈의 색상과 모양에 주목 해 보자.";
            Obj_GamePausedText.GetComponent<Text>().text = "게임 옵션";
            Obj_MusicVolText.GetComponent<Text>().text = "음악 볼륨";
            Obj_SfxVolText.GetComponent<Text>().text = "효과음 볼륨";
            Obj_HintText.GetComponent<Text>().text = "팁 목록";
            Obj_MoreAppsText.GetComponent<Text>().text = "더 많은 애플 리케이션";
            Obj_CaldatixAppsText.GetComponent<Text>().text = "다른 탈출 게임 목록";
        } else if (SystemLanguage == "Chinese") {
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "白盒的提示";
            Hint01_Contents = "让我们来看看汉堡包。";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "桌子盒子的提示";
            Hint02_Contents = "除去上板的螺丝后，让我们窥视到了桌子的底部的孔。";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "冰箱的提示";
            Hint03_Contents = "注意除乳制品以外的。";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "最后门的提示";
            Hint04_Contents = "这幅画的蓝墙，紫色吉他，红色印章，黄色的冰箱。让我们专注于奶酪的颜色和形状。";
            Obj_GamePausedText.GetComponent<Text>().text = "游戏选项";
            Obj_MusicVolText.GetComponent<Text>().text = "音乐音量";
            Obj_SfxVolText.GetComponent<Text>().text = "音效音量";
            Obj_HintText.GetComponent<Text>().text = "提示列表";
            Obj_MoreAppsText.GetComponent<Text>().text = "更多应用程序";
            Obj_CaldatixAppsText.GetComponent<Text>().text = "其他逃脱游戏名单";
        } else if (SystemLanguage == "ChineseSimplified") {
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "白盒的提示"; 
            Hint01_Contents = "让我们来看看汉堡包。";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "桌子盒子的提示"; 
            Hint02_Contents = "除去上板的螺丝后，让我们窥视到了桌子的底部的孔。";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "冰箱的提示"; 
            Hint03_Contents = "注意除乳制品以外的。";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "最后门的提示"; 
            Hint04_Contents = "这幅画的蓝墙，紫色吉他，红色印章，黄色的冰箱。让我们专注于奶酪的颜色和形状。";
            Obj_GamePausedText.GetComponent<Text>().text = "游戏选项"; 
            Obj_MusicVolText.GetComponent<Text>().text = "音乐音量"; 
            Obj_SfxVolText.GetComponent<Text>().text = "音效音量"; 
            Obj_HintText.GetComponent<Text>().text = "提示列表"; 
            Obj_MoreAppsText.GetComponent<Text>().text = "更多应用程序"; 
            Obj_CaldatixAppsText.GetComponent<Text>().text = "其他逃脱游戏名单"; 
        } else if (SystemLanguage == "ChineseTraditional") {
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "白盒的提示"; 
            Hint01_Contents = "讓我們來看看漢堡包。";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "桌子盒子的提示"; 
            Hint02_Contents = "除去上板的螺絲後，讓我們窺視到了桌子的底部的孔。";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "冰箱的提示"; 
            Hint03_Contents = "注意除乳製品以外的。";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "最後門的提示"; 
            Hint04_Contents = "這幅畫的藍牆，紫色吉他，紅色印章，黃色的冰箱。讓我們專注於奶酪的顏色和形狀。";
            Obj_GamePausedText.GetComponent<Text>().text = "遊戲選項"; 
            Obj_MusicVolText.GetComponent<Text>().text = "音樂音量"; 
            Obj_SfxVolText.GetComponent<Text>().text = "音效音量"; 
            Obj_HintText.GetComponent<Text>().text = "提示列表"; 
            Obj_MoreAppsText.GetComponent<Text>().text = "更多應用程序"; 
            Obj_CaldatixAppsText.GetComponent<Text>().text = "其他逃脫遊戲名單"; 
        } else {
            Obj_Hint01_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint02_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint03_ResumeText.GetComponent<Text>().fontSize = 18;
            Obj_Hint04_ResumeText.GetComponent<Text>().fontSize = 18;
            // The "\n" splits each title over two lines inside the hint button.
            Obj_Hint01_ResumeText.GetComponent<Text>().text = "Mystery of the \nwhite box";
            Hint01_Contents = "Let's look at Hanberger.";
            Obj_Hint02_ResumeText.GetComponent<Text>().text = "Mystery of the \ndesk's box";
            Hint02_Contents = "Let's take a look at the hole under the desk after removing the screws of the board.";
            Obj_Hint03_ResumeText.GetComponent<Text>().text = "Mystery of the \nrefrigerator";
            Hint03_Contents = "Let's focus on things other than dairy products.";
            Obj_Hint04_ResumeText.GetComponent<Text>().text = "Last mystery of \nthe door";
            Hint04_Contents = "Blue is a picture of a wall, purple is a guitar, red is a seal, yellow is a refrigerator. Let's focus on the color and shape of the cheese.";
            Obj_GamePausedText.GetComponent<Text>().text = "GAME OPTIONS";
            Obj_MusicVolText.GetComponent<Text>().text = "Music Volume";
            Obj_SfxVolText.GetComponent<Text>().text = "Effects Volume";
            Obj_HintText.GetComponent<Text>().text = "Hint list";
            Obj_MoreAppsText.GetComponent<Text>().text = "More Apps";
            Obj_CaldatixAppsText.GetComponent<Text>().text = "Caldatix Escape \nGame List";
        }
    }

    /// <summary>
    /// The UI request flag is cleared right after DoPause, so one request pauses exactly once. If a
    /// request and a Cancel press arrive in the same frame, DoPause runs first, isPaused is then
    /// true, and the Cancel check unpauses again. Cancel is ignored while startScript reports the
    /// main menu.
    /// </summary>
    public void Update() {
        // UI側からの一時停止要求
        if (UIObj.GetComponent<StartOptions>().UIPauseFlag) {
            DoPause();
            UIObj.GetComponent<StartOptions>().UIPauseFlag = false;
        }
        //Cancelボタンで一時停止/再開を切り替える
        if (Input.GetButtonDown("Cancel") && !isPaused && !startScript.inMainMenu) {
            DoPause();
        } else if (Input.GetButtonDown("Cancel") && isPaused && !startScript.inMainMenu) {
            UnPause();
        }
    }

    /// <summary>
    /// With timeScale at 0, Update still runs, so Cancel can still unpause. InputWait_UI_Flag is
    /// set on the StartOptions found on "UI", not on startScript.
    /// </summary>
    public void DoPause() {
        UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = true;
        isPaused = true;
        Time.timeScale = 0f;
        showPanels.ShowPausePanel();
    }

    /// <summary>
    /// Always restores timeScale to exactly 1, whatever it was before DoPause.
    /// </summary>
    public void UnPause() {
        UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = false;
        isPaused = false;
        Time.timeScale = 1f;
        showPanels.HidePausePanel();
    }

    /// <summary>
    /// JsonUtility fills these public fields by matching JSON keys to their exact names, so
    /// renaming a field drops its value and any key the reply lacks leaves the field null. The
    /// dialog fields come in groups of four per language suffix, read by Dis_NewReleaseDialog.
    /// </summary>
    [System.Serializable]
    public class GetServerData { // ServerDataのJson変換用クラス
        public string GetData_Flag;
        // NewRelease
        public string SetDiaL_NewReleaseBundle;
        public string SetDiaL_iOS_NewReleaseURL;
        public string SetDiaL_Android_NewReleaseURL;
        // NewReleaseDialogContents
        public string SetDiaL_NewReleaseSelectWordTitle_ja;
        public string SetDiaL_NewReleaseSelectWordContent_ja;
        public string SetDiaL_NewReleaseSelectWordYes_ja;
        public string SetDiaL_NewReleaseSelectWordNo_ja;
        public string SetDiaL_NewReleaseSelectWordTitle_en;
        public string SetDiaL_NewReleaseSelectWordContent_en;
        public string SetDiaL_NewReleaseSelectWordYes_en;
        public string SetDiaL_NewReleaseSelectWordNo_en;
        public string SetDiaL_NewReleaseSelectWordTitle_ko;
        public string SetDiaL_NewReleaseSelectWordContent_ko;
        public string SetDiaL_NewReleaseSelectWordYes_ko;
        public string SetDiaL_NewReleaseSelectWordNo_ko;
        public string SetDiaL_NewReleaseSelectWordTitle_zh_CN;
        public string SetDiaL_NewReleaseSelectWordContent_zh_CN;
        public string SetDiaL_NewReleaseSelectWordYes_zh_CN;
        public string SetDiaL_NewReleaseSelectWordNo_zh_CN;
        public string SetDiaL_NewReleaseSelectWordTitle_zh_TW;
        public string SetDiaL_NewReleaseSelectWordContent_zh_TW;
        public string SetDiaL_NewReleaseSelectWordYes_zh_TW;
        public string SetDiaL_NewReleaseSelectWordNo_zh_TW;
        public string SetDiaL_NewReleaseSelectWordTitle_th;
        public string SetDiaL_NewReleaseSelectWordContent_th;
        public string SetDiaL_NewReleaseSelectWordYes_th;
        public string SetDiaL_NewReleaseSelectWordNo_th;
        public string SetDiaL_NewReleaseSelectWordTitle_ru;
        public string SetDiaL_NewReleaseSelectWordContent_ru;
        public string SetDiaL_NewReleaseSelectWordYes_ru;
        public string SetDiaL_NewReleaseSelectWordNo_ru;
        public string SetDiaL_NewReleaseSelectWordTitle_pt_BR;
        public string SetDiaL_NewReleaseSelectWordContent_pt_BR;
        public string SetDiaL_NewReleaseSelectWordYes_pt_BR;
        public string SetDiaL_NewReleaseSelectWordNo_pt_BR;
    }

    /// <summary>
    /// Replaced as a whole by each successful parse in Dis_GetServerData and read by
    /// Dis_NewReleaseDialog; no other code shown here writes it.
    /// </summary>
    public GetServerData GetServerDatas;

    /// <summary>
    /// Posts a single form field to the server and waits for the request to finish; the reply is
    /// not read.
    /// </summary>
    private IEnumerator Connect() {
        string url = "https://game-server.example/_esc/unity_text.php";
        WWWForm wwwForm = new WWWForm(); //Dataを送信できるPost形式に変換?
        wwwForm.AddField("text", "テキストだよー");
        WWW www = new WWW(url, wwwForm); //URLにデータを送信し、戻り値にWWW型が返ってくる
        yield return www;
    }

    /// <summary>
    /// Posts a keyword and waits for the reply, then parses it as an Item and logs the Item's
    /// fields.
    /// </summary>
    private IEnumerator GetData() {
        string url = "https://game-server.example/_esc/getData.php";
        WWWForm wwwForm = new WWWForm(); //Dataを送信できるPost形式に変換?
        wwwForm.AddField("keyword", "get_score_ranking");

        WWW result = new WWW(url, wwwForm); //URLにデータを送信し、戻り値にWWW型が返ってくる
        yield return result;

        Debug.Log(result.text);
        //Replace内の空白はU+FEFFです
        string itemJson = result.text.Replace("\uFEFF{", "{");
        Item item = JsonUtility.FromJson<Item>(itemJson);
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // Fields are logged only when the device is still online and the reply contained a
            // name.
            if (item.name != null) {
                Debug.Log("データを出力するよッ!!");
                Debug.Log("名前:" + item.name);
                Debug.Log("性別:" + item.sex);
                Debug.Log("年齢:" + item.age);
                Debug.Log("体重:" + item.weight);
                Debug.Log("誕生日" + item.birthday);
                Debug.Log("出力終了ッ!!(・∀・)");
            }
        }
    }

    /// <summary>
    /// Shape of the reply parsed in GetData; age and weight are ints, so those JSON values must be
    /// whole numbers.
    /// </summary>
    [System.Serializable]
    public class Item {
        public string name;
        public string sex;
        public int age;
        public int weight;
        public string birthday;
    }

    //ServerDataを取得する
    private IEnumerator Dis_GetServerData() {
        // The same keyword is sent both in the query string and in the POST body.
        string url = "https://game-server.example/_esc/GetServerData.php?KeyWords=get_server_data";
        WWWForm wwwForm = new WWWForm(); //Dataを送信できるPost形式に変換?
        wwwForm.AddField("keyword", "get_server_data");
        WWW resultWWW = new WWW(url, wwwForm); //URLにデータを送信し、戻り値にWWW型が返ってくる
        yield return resultWWW;

        Debug.Log(resultWWW.text);
        // エスケープシーケンス(Unicode)をデコードして文字に変換する処理
        // Only the \uXXXX sequences are decoded, so escaped quotes and backslashes stay valid JSON.
        string decoded_text = Regex.Replace(resultWWW.text, @"\\u[0-9a-fA-F]{4}", m => Regex.Unescape(m.Value));
        Debug.Log("decoded_text:" + decoded_text);

        // The byte-order mark is stripped after decoding, so a mark written as an escape in the
        // reply is removed as well.
        string GetDataJson = decoded_text.Replace("\uFEFF{", "{");
        // JsonUtility.FromJson throws on malformed text, which ends the coroutine and leaves
        // GetServerDatas as it was.
        GetServerDatas = JsonUtility.FromJson<GetServerData>(GetDataJson);
    }
    
    //同デバイスに最新版のNUTリリース通知 NewRelease
    public IEnumerator Dis_NewReleaseDialog() {
        string NewReleaseURL = "null";
        string NewReleaseSelectWordTitle = "null";
        string NewReleaseSelectWordContent = "null";
        string NewReleaseSelectWordYes = "null";
        string NewReleaseSelectWordNo = "null";
        // This delay is the only thing ordering the dialog after Dis_GetServerData; if the fetch
        // has not finished by then, the check sees whatever GetServerDatas holds at that moment.
        // WaitForSeconds counts scaled time, so the wait stops while the game is paused.
        yield return new WaitForSeconds(6.5f);
        if (Application.internetReachability != NetworkReachability.NotReachable) {
            // GetServerDatas is null after an empty reply, and GetData_Flag is null when the fields
            // were never filled from a reply, so no dialog is shown in either case.
            if (GetServerDatas != null && GetServerDatas.GetData_Flag != null) {
                // Only the exact string "OK" shows the dialog; any other flag value skips straight
                // to the log line below.
                if (GetServerDatas.GetData_Flag == "OK") {
                    if (Application.platform == RuntimePlatform.Android) {
                        NewReleaseURL = GetServerDatas.SetDiaL_Android_NewReleaseURL;
                    } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                        NewReleaseURL = GetServerDatas.SetDiaL_iOS_NewReleaseURL;
                    } else if (Application.platform != RuntimePlatform.WindowsPlayer) { NewReleaseURL = "Hogegege"; }
                    if (Application.systemLanguage == UnityEngine.SystemLanguage.Japanese) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_ja;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_ja;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_ja;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_ja;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.English) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_en;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_en;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_en;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_en;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.Korean) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_ko;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_ko;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_ko;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_ko;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.Chinese) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_zh_CN;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_zh_CN;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_zh_CN;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_zh_CN;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.ChineseSimplified) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_zh_CN;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_zh_CN;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_zh_CN;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_zh_CN;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.ChineseTraditional) { 
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_zh_TW;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_zh_TW;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_zh_TW;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_zh_TW;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.Thai) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_th;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_th;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_th;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_th;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.Russian) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_ru;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_ru;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_ru;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_ru;
                    } else if (Application.systemLanguage == UnityEngine.SystemLanguage.Portuguese) {
                        NewReleaseSelectWordTitle = GetServerDatas.SetDiaL_NewReleaseSelectWordTitle_pt_BR;
                        NewReleaseSelectWordContent = GetServerDatas.SetDiaL_NewReleaseSelectWordContent_pt_BR;
                        NewReleaseSelectWordYes = GetServerDatas.SetDiaL_NewReleaseSelectWordYes_pt_BR;
                        NewReleaseSelectWordNo = GetServerDatas.SetDiaL_NewReleaseSelectWordNo_pt_BR;
                    }
                    DialogManager.Instance.SetLabel(NewReleaseSelectWordYes, NewReleaseSelectWordNo, "Close");
                    // The callback captures NewReleaseURL and opens it only when result is true; a
                    // false result does nothing.
                    DialogManager.Instance.ShowSelectDialog(NewReleaseSelectWordTitle, NewReleaseSelectWordContent, (bool result) => {
                        if (result) {
                            Application.OpenURL(NewReleaseURL);

                            Debug.Log("result:" + result);
                        }
                    });
                }
                //NewRelease 新作アプリ案内ダイアログの起動処理
                Debug.Log("最新作ページに飛ぶダイアログ表示");
            }
        }
    }

    // ここから下がヒントスクリプトになってるよ！
    public void Hint01() {
        DialogManager.Instance.SetLabel("Yes", "No", "Close");
        DialogManager.Instance.ShowSubmitDialog("①", Hint01_Contents, (bool result) => {
            Debug.Log("submited!");
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad++;
            Analytics.CustomEvent("GameMain", new Dictionary<string, object>
		                {
			                { "AnHint_Ad",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad},
                        
            });
        });
        Debug.Log (Hint01_Contents);
    }
    /// <summary>
    /// Same flow as Hint01, showing Hint02_Contents under the title ②.
    /// </summary>
    public void Hint02() {
        DialogManager.Instance.SetLabel("Yes", "No", "Close");
        DialogManager.Instance.ShowSubmitDialog("②", Hint02_Contents, (bool result) => {
            Debug.Log("submited!");
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad++;
            Analytics.CustomEvent("GameMain", new Dictionary<string, object>
		                {
			                { "AnHint_Ad",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad},
                        
            });
        });
         Debug.Log (Hint02_Contents);
    }
    /// <summary>
    /// Same flow as Hint01, showing Hint03_Contents under the title ③.
    /// </summary>
    public void Hint03() {
        DialogManager.Instance.SetLabel("Yes", "No", "Close");
        DialogManager.Instance.ShowSubmitDialog("③", Hint03_Contents, (bool result) => {
            Debug.Log("submited!");
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad++;
            Analytics.CustomEvent("GameMain", new Dictionary<string, object>
		                {
			                { "AnHint_Ad",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad},
                        
            });
        });
        Debug.Log (Hint03_Contents);
    }

    /// <summary>
    /// Same flow as Hint01, showing Hint04_Contents under the title ④.
    /// </summary>
    public void Hint04() {
        DialogManager.Instance.SetLabel("Yes", "No", "Close");
        DialogManager.Instance.ShowSubmitDialog("④", Hint04_Contents, (bool result) => {
            Debug.Log("submited!");
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad++;
            Analytics.CustomEvent("GameMain", new Dictionary<string, object>
		                {
			                { "AnHint_Ad",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnHint_Ad},
                        
            });
        });
        Debug.Log (Hint04_Contents);
    }
    public void Hint05() {
    }
    public void Hint06() {
    }
    public void Hint07() {
    }
    public void Hint08() {
    }

    //MainGameのOption表示の可視化と動画広告/Interstitial表示用
    public void OptionsSave() {    //Gameに戻る
        // This local shadows the UIObj field set in Awake, so the ReviewAskFlag write below goes
        // to whatever "UI" is found now.
        GameObject UIObj = GameObject.Find("UI");
        if (GameObject.Find("GameMain") != null) {
            if (GameObject.Find("SoundManager") != null) {
                SoundManager.Instance.PlaySE(4);
            }
            GameObject.Find("GameMain").GetComponent<GameMain>().DateSave();
        }
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd++;
        Analytics.CustomEvent("Options", new Dictionary<string, object>
		                {
			                { "AnOptions_SaveAd",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd},
                        
        });

        //ここにレビュー促進コードを設置
        int rand = UnityEngine.Random.Range(0, 2);
        Debug.Log("Rand:" + rand);

        // Once Review_Display is 1 or more, rand is forced to 1, so every later save takes the ad
        // path and the review request is never set again.
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display >= 1) { rand = 1; }

        // The ad counter and event are sent on every platform, but the interstitial is requested
        // only on Android and iPhone; elsewhere only a log line is written.
        if (rand == 1) {
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob++;
            Analytics.CustomEvent("Options", new Dictionary<string, object>
		                {
			                { "AnOptions_SaveAdAdMob",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob},
                        
            });
            if (Application.platform == RuntimePlatform.Android) {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            } else {
                Debug.Log("インタースティシャル広告実行タイミング");
            }
        } else if (rand == 0) {
            //レビュー確認ダイアログ
            UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
            UnPause();
        }
    }

    //UnityアドもしくはAdmobアドMoreApps実行処理
    public void OptionsMoreApps() {
        SoundManager.Instance.PlaySE(0);
        if (Time.realtimeSinceStartup >= AdWaitTime) {
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
            Analytics.CustomEvent("Options", new Dictionary<string, object>{
                { "AnOptions_UnityAds_InitAd",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd},
            });

            Debug.Log("UnityAds実行タイミング");
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds++;
            Analytics.CustomEvent("Options", new Dictionary<string, object>{
                {"AnOption_UnityAds",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds},
            });
        }
        else {
            // On platforms other than Android and iPhone this branch neither shows an ad nor
            // changes any counter.
            if (Application.platform == RuntimePlatform.Android) {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
                Analytics.CustomEvent("Options", new Dictionary<string, object>
                            {
                                { "AnOptions_UnityAds_InitAd",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd},
                    
                });
            } else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
                Analytics.CustomEvent("Options", new Dictionary<string, object>
                            {
                                { "AnOptions_UnityAds_InitAd",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd},
                    
                });
            } else {
                Debug.Log("インタースティシャル広告実行タイミング");
            }
        }
    }

    // 姓倉庫広告の実行
    public void OptionsAdvertisement1() {
        GameObject UIObj = GameObject.Find("UI");
        Debug.Log("Advertisement1");
        SoundManager.Instance.PlaySE(0);
        // The press is counted before the platform check, so presses on other platforms are
        // counted but open nothing.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1++;
        Analytics.CustomEvent("Options", new Dictionary<string, object>
		                {
			                { "AnOptions_Advertisement1",SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1},
                        
            });

        if (Application.platform == RuntimePlatform.Android) {
            //Android用
            if (UIObj != null) {
                // The store URLs come from the StartOptions on "UI"; Android uses one URL for
                // every language.
                Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_AURL);
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer) {
            //iOS用
            if (UIObj != null) {
                string Systeminformation = Application.systemLanguage.ToString(); //スマホの表示言語を取得
                // On iPhone, only a Japanese system language picks the JP link; every other
                // language gets the US link.
                if (Systeminformation == "Japanese") {
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_JP);
                }
                else {
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_US);
                }
            }
        }
        else {
        }
    }
}
