/*
 * Runs one escape-room scene in Unity. Start caches scene objects by name, hides the progress
 * overlays and, when asked, replays saved progress through DateLoad. Each frame, Update runs the
 * idle-ad timer, tap handling, the ending hand-off, the letterbox camera fit and item-slot
 * visibility. A tap is resolved to a 2D collider and then switched on that object's name: it can
 * change the active view, step a combination dial, or move items between the inventory and the
 * puzzles. Progress lives in the Prog_* booleans, which DateSave mirrors into PlayerPrefs. The
 * clear coroutines set InputWait_Flag so that taps are ignored while a sequence plays.
 */
using UnityEngine;
using Analytics = UnityEngine.Analytics;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// View シーン表示、画像の切り替えを行うクラスです。
/// </summary>
public class GameMain : MonoBehaviour
{
	
	//定数宣言
	private const int VIEW_MAX = 22;
	/// <summary>
	/// The item arrays are sized ITEM_MAX+1, which gives six entries. Every loop in this class runs
	/// i &lt; ITEM_MAX, so only slots 0 to 4 are filled and walked. Views is sized VIEW_MAX+1,
	/// which gives 23 entries, and its loops run i &lt;= VIEW_MAX, covering views 0 to 22.
	/// </summary>
	private const int ITEM_MAX = 5;
	
	/// <summary>
	/// These constants are indexes passed to SoundManager.PlaySE. Some call sites pass literal
	/// indexes instead, so a sound used by this class is not always listed here.
	/// </summary>
	private const int SE_CLICK = 0;
	private const int SE_VIEWCHANGE = 1;
	private const int SE_ITEMSELECT = 2;
	private const int SE_ITEMGET = 3;
	private const int SE_SAVE = 4;
	private const int SE_KINUZURE = 5;
	private const int SE_SWITCHON = 6;
	private const int SE_EVCLEAR = 7;
	private const int SE_R2BOXOPEN = 8;
	private const int SE_DOOR1OPEN = 9;
	private const int SE_DOOR2OPEN = 10;
	
	//アイテム操作確認フラグ
	private bool ItemSelectBigSENot_Flag;
	
	//タッチフラグ
	private bool ItemWindow_Flag;
	
	/// <summary>
	/// Per-slot ownership, where 1 means the slot holds its item and 0 means it does not. Update
	/// enables the renderer of each slot whose entry is 1, and Dis_ItemSelect refuses to select or
	/// enlarge a slot whose entry is 0.
	/// </summary>
	private int[] ItemGet_Flag = new int[ITEM_MAX+1];
	/// <summary>
	/// The inventory slot currently selected, or -1 for none. The driver plate and the cheese
	/// plates read it to decide whether the tap uses an item. Placing a cheese resets it to -1.
	/// </summary>
	private int ItemSelect_Flag = -1;
	/// <summary>
	/// The slot currently enlarged in the item window, or -1 when the window is closed.
	/// Dis_ItemWindowRun sets it and Dis_ItemWindow_Close resets it. Close also copies it into
	/// ItemSelect_Flag before clearing it.
	/// </summary>
	private int ItemSelectBig_Flag = -1;
	
	/// <summary>
	/// This is the outer level of a two-level return stack. Moves between top-level views push the
	/// current view here, and ReturnView reads it only after ViewReturn2 is empty.
	/// </summary>
	private int ViewReturn = -1;
	/// <summary>
	/// This is the inner level of the return stack. Zoom-in moves (views 3–5, 7–9 and 11–17) push
	/// the current view here, and ReturnView pops it first.
	/// </summary>
	private int ViewReturn2 = -1;

	/// <summary>
	/// These hold the position and scale of the one slot being enlarged, so that
	/// Dis_ItemWindow_Close can put it back. Only one pair is stored, so a window must be closed
	/// before another slot is enlarged; Dis_ItemSelect does this when the user switches slots.
	/// </summary>
	private Vector3 Old_ItemGets_Pos;
	private Vector3 Old_ItemGets_Scale;
	
	/// <summary>
	/// These are the selection frames under slots 0–4. Dis_ItemSelectFrame shows at most one of
	/// them at a time.
	/// </summary>
	private GameObject ItemSelectFrame0;
	private GameObject ItemSelectFrame1;
	private GameObject ItemSelectFrame2;
	private GameObject ItemSelectFrame3;
	private GameObject ItemSelectFrame4;
	/// <summary>
	/// Filled by Start from the objects "itemget0" to "itemget4". It is indexed by slot number in
	/// every inventory and puzzle routine.
	/// </summary>
	private GameObject[] ItemGets = new GameObject[ITEM_MAX+1];
	/// <summary>
	/// Filled by Start from "view_0" to "view_22". Exactly one entry is active at a time once
	/// Change_ViewSpot has run.
	/// </summary>
	private GameObject[] Views = new GameObject[VIEW_MAX+1];
	/// <summary>
	/// The index of the active view. ReturnView and the move_view cases push it onto the return
	/// stack before changing it.
	/// </summary>
	private int ViewSpot;
	private GameObject DescriptionObj;
	private bool DescriptionFlag;
	
	private GameObject ClickEffect;

	private GameObject ReturnBtnEffect;
	
	private GameObject Obj_icon_CirclePR1;
	private GameObject Obj_icon_CirclePR2;
	
	/// <summary>
	/// Assigned in the inspector. Update rewrites its orthographicSize and viewport rect every
	/// frame from the three reference values below.
	/// </summary>
	public Camera cam;
	/// <summary>
	/// The reference resolution of 640×960 at 100 pixels per unit gives an orthographicSize of 960
	/// / 2 / 100 = 4.8 world units.
	/// </summary>
	private float cam_width = 640;
	private float cam_height = 960;
	private float pixelPerUnit = 100;
	
	private float OnTouchStart_x;
	private float OnTouchStart_y;
	/// <summary>
	/// The pixel tolerance that OnTouchEV uses when it compares the press position with the current
	/// mouse position.
	/// </summary>
	private float OnTouchrange_play = 10;
	
	/// <summary>
	/// Holds the StartOptions and Pause components. Most of the class reads UI wait, ending and
	/// pause flags through it, so Start must find "UI" before any other step.
	/// </summary>
	private GameObject UIObj;
	private GameObject OPObj;
	
	/// <summary>
	/// Start forces this true when StartOptions.LoadGameFlag is set. Start calls DateLoad when
	/// either source has set it.
	/// </summary>
	public bool DateLoad_Flag;
	/// <summary>
	/// While true, OnTouchEV, OnSwipe and OnFlickComplete ignore input, and NotInputAd keeps
	/// restarting its idle timer. The clear coroutines set it at their start and clear it at their
	/// end.
	/// </summary>
	public bool InputWait_Flag;
	public bool FirstLRSwipe_Flag;
	
	/// <summary>
	/// Set by tapping either opening image. From then on OnTouchEV re-arms NotInputAd_Flag every
	/// frame, so the idle timer resumes after each ad.
	/// </summary>
	private bool OPEnd_Flag;
	
	/// <summary>
	/// While true, NotInputAd watches for 90 seconds without input. NotInputAd_TimeInputFlag marks
	/// that NotInputAd_OnTime holds a valid start time.
	/// </summary>
	private bool NotInputAd_Flag;		//動作しなかった時に広告表示
	private bool NotInputAd_TimeInputFlag;

	/// <summary>
	/// Start overwrites this from StartOptions.AdWaitTime_Base. OnApplicationPause compares it with
	/// Time.realtimeSinceStartup.
	/// </summary>
	private float AdWaitTime = 5f;	//広告タイミングのタイミング
	private float NotInputAd_OnTime;
	/// <summary>
	/// The idle time in seconds. If the timer starts at t = 100, an ad fires on the first frame
	/// where realtimeSinceStartup reaches 190.
	/// </summary>
	private float NotInputAd_On =90f;
	
	private GameObject Obj_MovieAD;
	private GameObject Obj_OtherAppGameMain_Button;
	
	//ゲーム進行のフラグ
	private bool Prog_Item0_Flag;
	/// <summary>
	/// These five flags record that an item was ever obtained. They stay true after the item is
	/// consumed by a plate. The cheese plates require them in addition to the current selection.
	/// </summary>
	private bool Prog_Item1_Flag;
	private bool Prog_Item2_Flag;
	private bool Prog_Item3_Flag;
	private bool Prog_Item4_Flag;
	
	/// <summary>
	/// These puzzle-clear flags gate taps and views. DateSave persists them and DateLoad replays
	/// them onto the overlays.
	/// </summary>
	private bool Prog_Gimmic_Box1Clear_Flag;
	private bool Prog_Gimmic_DriverClear_Flag;
	private bool Prog_Gimmic_Box2Clear_Flag;
	private bool Prog_Gimmic_Box3Clear_Flag;
	private bool Prog_Gimmic_Box4Clear_Flag;
	/// <summary>
	/// Set by GameClear1. Among the methods here it is written out only by AnalyticsSave.
	/// </summary>
	private bool Prog_Gimmic_DoorOpen1_Flag;
	
	/// <summary>
	/// These are overlays across several views for the progress states. Start hides their
	/// renderers, and the progress handlers and DateLoad enable them again. They are not
	/// deactivated, so their colliders stay tappable while invisible.
	/// </summary>
	private GameObject Obj_00_base0_2_CheeseNot;
	private GameObject Obj_00_base0_2_DriverNot;
	private GameObject Obj_00_base0_2_RefrigeratorOpen;
	private GameObject Obj_00_base0_2_WhiteBox;
	private GameObject Obj_00_base0_2_WoodBox;
	private GameObject Obj_00_base0_2_PlateNot;

	private GameObject Obj_01_base1_2_CheeseNot;
	private GameObject Obj_01_base1_2_RefrigeratorOpen;
	private GameObject Obj_01_base1_2_WhiteBoxOpen;
	private GameObject Obj_01_base1_2_WoodBoxOpen;

	private GameObject Obj_02_zoom0_2_RefrigeratorOpen;
	private GameObject Obj_02_zoom0_2_WhiteBoxOpen;
	
	private GameObject Obj_06_zoom4_2_CheeseNot;
	private GameObject Obj_06_zoom4_2_DriverNot;
	private GameObject Obj_06_zoom4_2_WoodBoxOpen;
	private GameObject Obj_06_zoom4_2_PlateNot;
	
	private GameObject Obj_19_zoom17_2_YClear0;
	private GameObject Obj_19_zoom17_2_YClear1;
	private GameObject Obj_20_zoom18_2_RClear;
	private GameObject Obj_21_zoom19_2_PClear;
	private GameObject Obj_22_zoom20_2_BClear;

	/// <summary>
	/// The four Box1 dials. Their values live in Box1Btn and are passed to Roll_Number.SetNumber
	/// after every press.
	/// </summary>
	private GameObject Obj_03_Number_0;
	private GameObject Obj_03_Number_1;
	private GameObject Obj_03_Number_2;
	private GameObject Obj_03_Number_3;
	
	/// <summary>
	/// The four Box3 dials. Their values, from 0 to 11, live in Box3Btn.
	/// </summary>
	private GameObject Obj_05_Number_0;
	private GameObject Obj_05_Number_1;
	private GameObject Obj_05_Number_2;
	private GameObject Obj_05_Number_3;
	
	/// <summary>
	/// The four Box2 colour dials. Start hides them, which matches the starting value 0 in Box2Btn.
	/// </summary>
	private GameObject Obj_07_Number_0;
	private GameObject Obj_07_Number_1;
	private GameObject Obj_07_Number_2;
	private GameObject Obj_07_Number_3;
	
	/// <summary>
	/// One sprite per cheese for each of plates 19–22. The suffix is the value stored in Box4Btn
	/// for that plate, and at most one sprite per plate is shown.
	/// </summary>
	private GameObject Obj_19_Cheese_1;
	private GameObject Obj_19_Cheese_2;
	private GameObject Obj_19_Cheese_3;
	private GameObject Obj_19_Cheese_4;
	
	private GameObject Obj_20_Cheese_1;
	private GameObject Obj_20_Cheese_2;
	private GameObject Obj_20_Cheese_3;
	private GameObject Obj_20_Cheese_4;
	
	private GameObject Obj_21_Cheese_1;
	private GameObject Obj_21_Cheese_2;
	private GameObject Obj_21_Cheese_3;
	private GameObject Obj_21_Cheese_4;
	
	private GameObject Obj_22_Cheese_1;
	private GameObject Obj_22_Cheese_2;
	private GameObject Obj_22_Cheese_3;
	private GameObject Obj_22_Cheese_4;
	
	private GameObject Obj_05_zoom3_2;
	private GameObject Obj_08_zoom6_2;
	private GameObject Obj_18_zoom16_3;
	
	private GameObject Obj_NendAdNativePanel;
	/// <summary>
	/// Dial state for the four puzzles, one entry per dial. Box1 wraps at 10, Box2 at 8 and Box3 at
	/// 12. Box4 holds 0 for an empty plate or 1 to 4 for the cheese on it.
	/// </summary>
	private int[] Box1Btn = new int[4]; 
	private int[] Box2Btn = new int[4]; 
	private int[] Box3Btn = new int[4]; 
	private int[] Box4Btn = new int[4]; 
	
	
	//フリック防止フラグ
	private bool FlickFlag;
    
    //ログを記録しておく場所
    private List<string> logs = new List<string>();
    //ログの最大数
    private const int MAX_LOGS = 30;
    
	//最初のアイテム拡大許可フラグ
	private bool FirstItemGet_Flag;
	/// <summary>
	/// The world-space point of the current tap, recomputed on each handled press.
	/// </summary>
	private Vector3 aTapPoint;
	private GameObject aTouchedObject;
	
	private static Dictionary<string, int> bo;



    /// <summary>
    /// 起動時に行う初期化
    /// </summary>
    private void Awake()
    {
        //アドモブマネージャーが存在していない時のみAdMobManagerを作成
        if( GameObject.Find("AdMobManager(Clone)") == null){
	        // This runs only when no object named "AdMobManager(Clone)" exists. Unity appends
	        // "(Clone)" to instantiated copies, so reloading the scene reuses the first manager
	        // instead of creating a second one. The ad code later finds the manager by the same
	        // name.
	        GameObject prefab;
	        Vector3 pos = new Vector3( 0, 0, 0 );
	        prefab = (GameObject)Resources.Load( "Prefabs/AdMobManager" );
	        Instantiate( prefab, pos, Quaternion.identity ); 
	   		
	    }
    }
    
	/// <summary>
	/// Writes two marker ints, both volume levels and nine progress flags as 0/1 ints. It is called
	/// right after each progress change, so the stored state follows the puzzles step by step.
	/// </summary>
	public void DateSave() {
		
		//データ保存フラグ
		bool tosave_On = true;
		PlayerPrefs.SetInt("ToDataSaved_Flag",System.Convert.ToInt32(tosave_On));

		bool volumesave_on = true;
		// DateLoad restores the volume only when this marker reads non-zero. On a first run GetInt
		// returns 0, so SoundManager keeps its defaults.
		PlayerPrefs.SetInt("VolumeSave_Flag",System.Convert.ToInt32(volumesave_on));

		PlayerPrefs.SetFloat("volume_BGM",SoundManager.Instance.volume.BGM);
		PlayerPrefs.SetFloat("volume_SE",SoundManager.Instance.volume.SE);
		
		// Convert.ToInt32(bool) stores true as 1 and false as 0. DateLoad turns these back with
		// Convert.ToBoolean, where any non-zero value means true.
		PlayerPrefs.SetInt("Prog_Item0_Flag",System.Convert.ToInt32(Prog_Item0_Flag));
		PlayerPrefs.SetInt("Prog_Item1_Flag",System.Convert.ToInt32(Prog_Item1_Flag));
		PlayerPrefs.SetInt("Prog_Item2_Flag",System.Convert.ToInt32(Prog_Item2_Flag));
		PlayerPrefs.SetInt("Prog_Item3_Flag",System.Convert.ToInt32(Prog_Item3_Flag));
		PlayerPrefs.SetInt("Prog_Item4_Flag",System.Convert.ToInt32(Prog_Item4_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Box1Clear_Flag",System.Convert.ToInt32(Prog_Gimmic_Box1Clear_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_DriverClear_Flag",System.Convert.ToInt32(Prog_Gimmic_DriverClear_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Box2Clear_Flag",System.Convert.ToInt32(Prog_Gimmic_Box2Clear_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Box3Clear_Flag",System.Convert.ToInt32(Prog_Gimmic_Box3Clear_Flag));
		PlayerPrefs.SetInt("Prog_Gimmic_Box4Clear_Flag",System.Convert.ToInt32(Prog_Gimmic_Box4Clear_Flag));

		Debug.Log ("★データセーブ完了");
	}

	/// <summary>
	/// Rebuilds the visible state from PlayerPrefs. Start calls it last, after every overlay and
	/// slot has been found, because it dereferences them all. The blocks run in a fixed order, and
	/// the Box4 block comes last so it can take back cheeses the box blocks handed out.
	/// </summary>
	void DateLoad() {
		
		bool DateLoad_TF = false;
		// A missing key reads as 0 and therefore false. A save without the volume marker leaves
		// volumes untouched.
		DateLoad_TF = System.Convert.ToBoolean(PlayerPrefs.GetInt("VolumeSave_Flag"));
		if(DateLoad_TF){
			SoundManager.Instance.volume.BGM = PlayerPrefs.GetFloat("volume_BGM");
			SoundManager.Instance.volume.SE = PlayerPrefs.GetFloat("volume_SE");
		}


		// Each missing key reads as false, so a fresh install loads as the unsolved starting
		// state.
		Prog_Item0_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item0_Flag"));
		Prog_Item1_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item1_Flag"));
		Prog_Item2_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item2_Flag"));
		Prog_Item3_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item3_Flag"));
		Prog_Item4_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Item4_Flag"));
		Prog_Gimmic_Box1Clear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Box1Clear_Flag"));
		Prog_Gimmic_DriverClear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_DriverClear_Flag"));
		Prog_Gimmic_Box2Clear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Box2Clear_Flag"));
		Prog_Gimmic_Box3Clear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Box3Clear_Flag"));
		Prog_Gimmic_Box4Clear_Flag = System.Convert.ToBoolean(PlayerPrefs.GetInt("Prog_Gimmic_Box4Clear_Flag"));
		
		// Item 0 was picked up, so its pickup overlays are shown again and slot 0 is refilled.
		// Update turns on the slot's renderer on the next frame because ItemGet_Flag[0] is 1.
		if(Prog_Item0_Flag){
			Obj_06_zoom4_2_DriverNot.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_DriverNot.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[0] = 1;
			ItemGets[0].GetComponent<Item_Number>().SetItem(1);
		}
		// Item 3 was picked up, so its overlays are shown in three views and slot 3 is refilled.
		if(Prog_Item3_Flag){
			Obj_06_zoom4_2_CheeseNot.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_CheeseNot.GetComponent<Renderer>().enabled = true;
			Obj_01_base1_2_CheeseNot.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[3] = 1;
			ItemGets[3].GetComponent<Item_Number>().SetItem(1);
		}
		// The driver plate was used, so the same three renderers that case "08_zoom6_2" enables
		// are shown again. No slot changes.
		if(Prog_Gimmic_DriverClear_Flag){
			Obj_08_zoom6_2.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_PlateNot.GetComponent<Renderer>().enabled = true;
			Obj_06_zoom4_2_PlateNot.GetComponent<Renderer>().enabled = true;
		}
		// Opening Box1 gave slot 2, so the slot is restored together with the three open-box
		// overlays.
		if(Prog_Gimmic_Box1Clear_Flag){
			Obj_02_zoom0_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = true;
			Obj_01_base1_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_WhiteBox.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[2] = 1;
			ItemGets[2].GetComponent<Item_Number>().SetItem(1);
		}
		// Opening Box2 gave slot 4.
		if(Prog_Gimmic_Box2Clear_Flag){
			Obj_06_zoom4_2_WoodBoxOpen.GetComponent<Renderer>().enabled = true;
			Obj_01_base1_2_WoodBoxOpen.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_WoodBox.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[4] = 1;
			ItemGets[4].GetComponent<Item_Number>().SetItem(1);
		}
		// Opening Box3 gave slot 1 and showed Obj_05_zoom3_2.
		if(Prog_Gimmic_Box3Clear_Flag){
			Obj_02_zoom0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
			Obj_01_base1_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
			Obj_00_base0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
			Obj_05_zoom3_2.GetComponent<Renderer>().enabled = true;
			ItemGet_Flag[1] = 1;
			ItemGets[1].GetComponent<Item_Number>().SetItem(1);
		}
		// The solved plate puzzle is drawn with cheese 1, 2, 3 and 4 on plates 19, 20, 21 and 22,
		// which matches Box4Btn {1,2,3,4}. Slots 1–4 were refilled by the blocks above, so they
		// are emptied again, as live play does when the cheeses are placed. Box4Btn itself stays
		// zero, but every plate tap is gated by Prog_Gimmic_Box4Clear_Flag.
		if(Prog_Gimmic_Box4Clear_Flag){
			Obj_19_zoom17_2_YClear0.GetComponent<Renderer>().enabled = true;
			Obj_19_zoom17_2_YClear1.GetComponent<Renderer>().enabled = true;
			Obj_20_zoom18_2_RClear.GetComponent<Renderer>().enabled = true;
			Obj_21_zoom19_2_PClear.GetComponent<Renderer>().enabled = true;
			Obj_22_zoom20_2_BClear.GetComponent<Renderer>().enabled = true;
			Obj_19_Cheese_1.GetComponent<Renderer>().enabled = true;
			Obj_20_Cheese_2.GetComponent<Renderer>().enabled = true;
			Obj_21_Cheese_3.GetComponent<Renderer>().enabled = true;
			Obj_22_Cheese_4.GetComponent<Renderer>().enabled = true;
			// Example: a save with Item0, Item3 and Box1–4 cleared first fills slots 0, 3, 2, 4
			// and 1. These lines then empty slots 1–4, which leaves only slot 0 holding an item.
			ItemGet_Flag[1] = 0;
			ItemGets[1].GetComponent<Item_Number>().SetItem(0);
			ItemGet_Flag[2] = 0;
			ItemGets[2].GetComponent<Item_Number>().SetItem(0);
			ItemGet_Flag[3] = 0;
			ItemGets[3].GetComponent<Item_Number>().SetItem(0);
			ItemGet_Flag[4] = 0;
			ItemGets[4].GetComponent<Item_Number>().SetItem(0);
		}
		Debug.Log ("★データロード完了");
	}	
	
	
	// ゲーム内の動作待機用コルーチン
	// 待機したい時間を入れる
	private IEnumerator GameWait(float wait) {
		// Blocks input for the given number of seconds. If two runs overlap, the first to finish
		// clears the flag while the second is still waiting.
		InputWait_Flag = true;
		Debug.Log("待機開始"  + wait + "秒");
		yield return new WaitForSeconds(wait);
		Debug.Log(wait + "秒経ちました");
		InputWait_Flag = false;
	}
	
	/// <summary>
	/// 起動時に行う初期化
	/// </summary>
	void Start ()
	{
	    // GameObject.Find only returns active objects. Every later UIObj.GetComponent call needs
	    // "UI" to be found here.
	    UIObj = GameObject.Find("UI");
	    ItemSelectFrame0 = GameObject.Find("ItemSelectFrame0");
	    ItemSelectFrame1 = GameObject.Find("ItemSelectFrame1");
	    ItemSelectFrame2 = GameObject.Find("ItemSelectFrame2");
	    ItemSelectFrame3 = GameObject.Find("ItemSelectFrame3");
	    ItemSelectFrame4 = GameObject.Find("ItemSelectFrame4");
	    
	    // The frames start hidden because no slot is selected yet (ItemSelect_Flag is -1).
	    ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
		ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
		ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
		ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
		ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
		
		//【UIコンポーネントから広告待機時間を読み出す】
		//【広告関連】
        //【言語判定】
        string lang = Application.systemLanguage.ToString();
		// Overwrites the field's default of 5 with the value configured on StartOptions.
		AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;
		
		ClickEffect = GameObject.Find("ClickEffect");

		ReturnBtnEffect = GameObject.Find("ReturnBtnEffect");
		
		//【オープニングを格納】
		OPObj = GameObject.Find("Opening");
		
		//【アドフレームを消す】
		GameObject.Find("ADFrame").GetComponent<Transform>().gameObject.SetActive(false);
		
		//【ムービー広告ボタンを格納】
		Obj_MovieAD = GameObject.Find("MovieAD");
		
		//【管理人アプリ広告表示】
		//日本ならnend
	    if(lang == "Japanese"){
	    	// GameObject.Find cannot see inactive objects, but Transform.Find searches a parent's
	    	// children whether or not they are active. The panel is therefore reached through its
	    	// active parent "Canvas_Nend" and then switched on. This happens only when the system
	    	// language enum reads "Japanese".
	    	GameObject NendAdNativePanel = GameObject.Find("Canvas_Nend").transform.Find("NendAdNativePanel").gameObject;
	    	NendAdNativePanel.SetActive(true);
	    }
		
		//オブジェクト格納
		Obj_00_base0_2_CheeseNot = GameObject.Find("00_base0_2_CheeseNot");
		// All of these lookups must run before the views are deactivated further down. Once a view
		// is inactive, GameObject.Find can no longer reach the objects under it.
		Obj_00_base0_2_DriverNot = GameObject.Find("00_base0_2_DriverNot");
		Obj_00_base0_2_RefrigeratorOpen = GameObject.Find("00_base0_2_RefrigeratorOpen");
		Obj_00_base0_2_WhiteBox = GameObject.Find("00_base0_2_WhiteBox");
		Obj_00_base0_2_WoodBox = GameObject.Find("00_base0_2_WoodBox");
		Obj_00_base0_2_PlateNot = GameObject.Find("00_base0_2_PlateNot");

		Obj_01_base1_2_CheeseNot = GameObject.Find("01_base1_2_CheeseNot");
		Obj_01_base1_2_RefrigeratorOpen = GameObject.Find("01_base1_2_RefrigeratorOpen");
		Obj_01_base1_2_WhiteBoxOpen = GameObject.Find("01_base1_2_WhiteBoxOpen");
		Obj_01_base1_2_WoodBoxOpen = GameObject.Find("01_base1_2_WoodBoxOpen");

		Obj_02_zoom0_2_RefrigeratorOpen = GameObject.Find("02_zoom0_2_RefrigeratorOpen");
		Obj_02_zoom0_2_WhiteBoxOpen = GameObject.Find("02_zoom0_2_WhiteBoxOpen");
		
		Obj_06_zoom4_2_CheeseNot = GameObject.Find("06_zoom4_2_CheeseNot");
		Obj_06_zoom4_2_DriverNot = GameObject.Find("06_zoom4_2_DriverNot");
		Obj_06_zoom4_2_WoodBoxOpen = GameObject.Find("06_zoom4_2_WoodBoxOpen");
		Obj_06_zoom4_2_PlateNot = GameObject.Find("06_zoom4_2_PlateNot");
		
		Obj_19_zoom17_2_YClear0 = GameObject.Find("19_zoom17_2_YClear0");
		Obj_19_zoom17_2_YClear1 = GameObject.Find("19_zoom17_2_YClear1");
		Obj_20_zoom18_2_RClear = GameObject.Find("20_zoom18_2_RClear");
		Obj_21_zoom19_2_PClear = GameObject.Find("21_zoom19_2_PClear");
		Obj_22_zoom20_2_BClear = GameObject.Find("22_zoom20_2_BClear");

		Obj_03_Number_0 = GameObject.Find("03_Number_0");
		Obj_03_Number_1 = GameObject.Find("03_Number_1");
		Obj_03_Number_2 = GameObject.Find("03_Number_2");
		Obj_03_Number_3 = GameObject.Find("03_Number_3");
		
		Obj_05_Number_0 = GameObject.Find("05_Number_0");
		Obj_05_Number_1 = GameObject.Find("05_Number_1");
		Obj_05_Number_2 = GameObject.Find("05_Number_2");
		Obj_05_Number_3 = GameObject.Find("05_Number_3");
		
		Obj_07_Number_0 = GameObject.Find("07_Number_0");
		Obj_07_Number_1 = GameObject.Find("07_Number_1");
		Obj_07_Number_2 = GameObject.Find("07_Number_2");
		Obj_07_Number_3 = GameObject.Find("07_Number_3");
		
		Obj_19_Cheese_1 = GameObject.Find("19_Cheese_1");
		Obj_19_Cheese_2 = GameObject.Find("19_Cheese_2");
		Obj_19_Cheese_3 = GameObject.Find("19_Cheese_3");
		Obj_19_Cheese_4 = GameObject.Find("19_Cheese_4");
	
		Obj_20_Cheese_1 = GameObject.Find("20_Cheese_1");
		Obj_20_Cheese_2 = GameObject.Find("20_Cheese_2");
		Obj_20_Cheese_3 = GameObject.Find("20_Cheese_3");
		Obj_20_Cheese_4 = GameObject.Find("20_Cheese_4");
	
		Obj_21_Cheese_1 = GameObject.Find("21_Cheese_1");
		Obj_21_Cheese_2 = GameObject.Find("21_Cheese_2");
		Obj_21_Cheese_3 = GameObject.Find("21_Cheese_3");
		Obj_21_Cheese_4 = GameObject.Find("21_Cheese_4");

		Obj_22_Cheese_1 = GameObject.Find("22_Cheese_1");
		Obj_22_Cheese_2 = GameObject.Find("22_Cheese_2");
		Obj_22_Cheese_3 = GameObject.Find("22_Cheese_3");
		Obj_22_Cheese_4 = GameObject.Find("22_Cheese_4");
		
		
		Obj_05_zoom3_2 = GameObject.Find("05_zoom3_2");
		Obj_08_zoom6_2 = GameObject.Find("08_zoom6_2");
		
		Obj_18_zoom16_3 = GameObject.Find("18_zoom16_3");
		
		

		//貼りつけのないゲーム前に一時的に表示させておくゲームオブジェクトを非表示に。
		Obj_00_base0_2_CheeseNot.GetComponent<Renderer>().enabled = false;
		// Only the renderers are turned off; the objects stay active. Colliders such as
		// 06_zoom4_2_DriverNot can therefore still be tapped while invisible, which the pickup
		// cases rely on.
		Obj_00_base0_2_DriverNot.GetComponent<Renderer>().enabled = false;
		Obj_00_base0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = false;
		Obj_00_base0_2_WhiteBox.GetComponent<Renderer>().enabled = false;
		Obj_00_base0_2_WoodBox.GetComponent<Renderer>().enabled = false;
		Obj_00_base0_2_PlateNot.GetComponent<Renderer>().enabled = false;

		Obj_01_base1_2_CheeseNot.GetComponent<Renderer>().enabled = false;
		Obj_01_base1_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = false;
		Obj_01_base1_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = false;
		Obj_01_base1_2_WoodBoxOpen.GetComponent<Renderer>().enabled = false;

		Obj_02_zoom0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = false;
		Obj_02_zoom0_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = false;

		Obj_06_zoom4_2_CheeseNot.GetComponent<Renderer>().enabled = false;
		Obj_06_zoom4_2_DriverNot.GetComponent<Renderer>().enabled = false;
		Obj_06_zoom4_2_WoodBoxOpen.GetComponent<Renderer>().enabled = false;
		Obj_06_zoom4_2_PlateNot.GetComponent<Renderer>().enabled = false;

		Obj_19_zoom17_2_YClear0.GetComponent<Renderer>().enabled = false;
		Obj_19_zoom17_2_YClear1.GetComponent<Renderer>().enabled = false;
		Obj_20_zoom18_2_RClear.GetComponent<Renderer>().enabled = false;
		Obj_21_zoom19_2_PClear.GetComponent<Renderer>().enabled = false;
		Obj_22_zoom20_2_BClear.GetComponent<Renderer>().enabled = false;
		
		// The Box2 dials start hidden to match the value 0 in Box2Btn. The Box1 and Box3 dials are
		// left as they are, because Roll_Number draws them.
		Obj_07_Number_0.GetComponent<Renderer>().enabled = false;
		Obj_07_Number_1.GetComponent<Renderer>().enabled = false;
		Obj_07_Number_2.GetComponent<Renderer>().enabled = false;
		Obj_07_Number_3.GetComponent<Renderer>().enabled = false;
		
		Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
		Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
		Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
		Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
	
		Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
		Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
		Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
		Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
	
		Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
		Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
		Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
		Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;

		Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
		Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
		Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
		Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
		
		Obj_05_zoom3_2.GetComponent<Renderer>().enabled = false;
		Obj_08_zoom6_2.GetComponent<Renderer>().enabled = false;
		
		Obj_18_zoom16_3.GetComponent<Renderer>().enabled = false;
		
		Debug.Log("言語:" + lang);
		// Resets the ending latches on StartOptions so that the ending check in Update does not
		// fire on the first frame of a new session.
		UIObj.GetComponent<StartOptions>().OnDisStopFlag = false;
	    UIObj.GetComponent<StartOptions>().EndingFlag1 = false;
	    UIObj.GetComponent<StartOptions>().EndingFlag2 = false;
		
		// Calls SetItem(1) on each of the five slot objects. The next loop then caches the same
		// objects and hides their renderers.
		for (int i2 = 0; i2 < ITEM_MAX; i2++) {
			GameObject.Find("itemget" + i2.ToString()).GetComponent<Item_Number>().SetItem(1);
			
		}
		
		// Every slot starts empty and hidden. Update re-enables a renderer only after its
		// ItemGet_Flag becomes 1.
		for (int i = 0; i < ITEM_MAX; i++) {
			ItemGet_Flag[i] = 0;
			ItemGets[i] = GameObject.Find("itemget" + i.ToString());
			ItemGets[i].GetComponent<Renderer>().enabled = false;
			Debug.Log("itemget" + i.ToString());
		}
		
		// Finds and deactivates all 23 views. Every "view_N" from 0 to 22 must exist and be active
		// at this point, or Find returns null and SetActive throws.
		for (int i = 0; i <= VIEW_MAX; i++) {
			Views[i] = GameObject.Find("view_" + i.ToString());
			Views[i].SetActive(false);
			Debug.Log("view_" + i.ToString());	
		}
		
		//【セーブするフラグを折る】
	    if(UIObj.GetComponent<StartOptions>().LoadGameFlag){
			DateLoad_Flag = true;
	    }
	    // Loading runs last so that DateLoad can enable overlays and slots that all exist and have
	    // already been hidden.
	    if(DateLoad_Flag){
	    	DateLoad();
	    }

		// Only view 0 is reactivated. ViewSpot keeps its default of 0, which matches.
		Views[0].SetActive(true);
		ItemSelect_Flag = -1;
		// A CanvasRenderer alpha of 0 hides the item-window backdrop until Dis_ItemWindowRun
		// raises it.
		GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(0f);
	}
	
	/// <summary>アプリケーションが中断・再開された時の処理</summary>
    private void OnApplicationPause(bool pauseStatus){
    	// On pause, counts and reports a "GameMain" analytics event. On resume, it counts and
    	// reports the resume event and then may show an interstitial.
    	Dictionary<string, object> eventAttributes;
        if(pauseStatus == true) {
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo++;
        	//AnalyticsManager 用のカスタムイベント
        	string eventName = "GameMain";
			eventAttributes = new Dictionary<string, object>();
			eventAttributes.Add("AnGameMain_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackGo);
			Analytics.Analytics.CustomEvent(eventName, eventAttributes);
            Debug.Log("バックグランドに移行したよ");
        }else{
        	SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun++;
        	//AnalyticsManager 用のカスタムイベント
        	string eventName2 = "GameMain";
			eventAttributes = new Dictionary<string, object>();
			eventAttributes.Add("AnGameMain_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrun);
			Analytics.Analytics.CustomEvent(eventName2, eventAttributes);
        	Debug.Log("バックグランドから復帰したよ");
        	
        	// The integer overload of Random.Range excludes its upper bound, so RandomInt is 0, 1
        	// or 2. Only 1 continues, which is one resume in three on average.
        	int RandomInt = UnityEngine.Random.Range (0, 3);
   			Debug.Log("Rand:" + RandomInt);
        	//広告タイミング
			if(RandomInt == 1){
				if(AdWaitTime <=Time.realtimeSinceStartup){
					//広告イベント実行
					//【◇インタースティシャル広告処理】
					if (Application.platform == RuntimePlatform.Android) {
						// On Android and iPhone the interstitial is requested through the
						// AdMobManager instance that Awake created, found by its clone name. The
						// ad count is then reported. Other platforms only log.
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;
			        	//AnalyticsManager 用のカスタムイベント
			        	string eventName3 = "GameMain";
						eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd);
						Analytics.Analytics.CustomEvent(eventName3, eventAttributes);
					}else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;
			        	//AnalyticsManager 用のカスタムイベント
			        	string eventName4 = "GameMain";
						eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd);
						Analytics.Analytics.CustomEvent(eventName4, eventAttributes);
					}else {
				    	//広告を動作させない地域
				    	Debug.Log("インタースティシャル広告実行タイミング");
				    }
					
				}else{
					//広告イベント実行
					//【◇インタースティシャル広告処理】
					if (Application.platform == RuntimePlatform.Android) {
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;
			        	//AnalyticsManager 用のカスタムイベント
			        	string eventName5 = "GameMain";
						eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd);
						Analytics.Analytics.CustomEvent(eventName5, eventAttributes);
					}else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd++;
			        	//AnalyticsManager 用のカスタムイベント
			        	string eventName6 = "GameMain";
						eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnGameMain_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_BackRetrunAd);
						Analytics.Analytics.CustomEvent(eventName6, eventAttributes);
					}else {
				    	//広告を動作させない地域
				    	Debug.Log("インタースティシャル広告実行タイミング");
				    }
				}
				
        	}
        }
	}
	
	/// <summary>
	/// Called first in every Update. While UI or game input waits are active, the start time is
	/// pushed to "now" on every frame, so waits never count as idle time. Otherwise the timer is
	/// started once, and an ad fires when 90 seconds pass with no tap. OnTouchEV also resets the
	/// start time on each press.
	/// </summary>
	void NotInputAd(){
		
		if(NotInputAd_Flag){
			// A UI wait and a game wait restart the timer in the same way, so the full 90 seconds
			// count from the end of the wait.
			if(UIObj.GetComponent<StartOptions>().InputWait_UI_Flag){
				NotInputAd_OnTime = Time.realtimeSinceStartup;
				NotInputAd_TimeInputFlag = true;
			}else if(InputWait_Flag){
				NotInputAd_OnTime = Time.realtimeSinceStartup;
				NotInputAd_TimeInputFlag = true;
			}else{
				if(!NotInputAd_TimeInputFlag){
					NotInputAd_OnTime = Time.realtimeSinceStartup;
					NotInputAd_TimeInputFlag = true;
				}
				// Example: the timer is started at t = 300 and there are no taps. The ad fires on
				// the first frame at or after t = 390.
				if(Time.realtimeSinceStartup >= (NotInputAd_OnTime + NotInputAd_On)){
					if (Application.platform == RuntimePlatform.Android) {
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput++;
						//AnalyticsManager 用のカスタムイベント
						string eventName = "Ad";
						Dictionary<string, object> eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput);
						Analytics.Analytics.CustomEvent(eventName, eventAttributes);
						// Clearing both flags stops this method. Once OPEnd_Flag is set, OnTouchEV
						// raises NotInputAd_Flag again on the next frame, and because
						// TimeInputFlag is false a new 90-second window starts then.
						NotInputAd_TimeInputFlag = false;
						NotInputAd_Flag = false;
					}else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
						
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput++;
						//AnalyticsManager 用のカスタムイベント
						string eventName = "Ad";
						Dictionary<string, object> eventAttributes = new Dictionary<string, object>();
						eventAttributes.Add("AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput);
						Analytics.Analytics.CustomEvent(eventName, eventAttributes);
						NotInputAd_TimeInputFlag = false;
						NotInputAd_Flag = false;
					}else {
				    	//広告を動作させない地域
				    	Debug.Log("NotInputAdによる広告実行タイミング");
				    	// Platforms without ads reset the flags in the same way, so the timer
				    	// cycles there as well.
				    	NotInputAd_TimeInputFlag = false;
						NotInputAd_Flag = false;
				    }
				}
			}
		}
		
	}

	/// <summary>
	/// このセクションが読み込まれず初めて実行される場合に呼ばれます。
	/// </summary>
	void Update()
	{
		//放置したらよく走る
       NotInputAd();
       
	   //検証
       OnTouchEV();
		
		// The ending hand-off runs once. OnDisStopFlag latches on the first frame where either
		// ending flag is set, and later frames skip the block until Start clears it in a new
		// session.
		if (UIObj.GetComponent<StartOptions>().EndingFlag1 == true || UIObj.GetComponent<StartOptions>().EndingFlag2 == true){
			if(!UIObj.GetComponent<StartOptions>().OnDisStopFlag){
				UIObj.GetComponent<StartOptions>().OnDisStopFlag = true;
				if(UIObj.GetComponent<StartOptions>().EndingFlag1){
					
				SoundManager.Instance.PlayBGM_Fade((int)SoundManager.BGM_LIST.ENDING);
				}
				if(UIObj.GetComponent<StartOptions>().EndingFlag2){
				
				SoundManager.Instance.PlayBGM_Fade((int)SoundManager.BGM_LIST.ENDING);
				}
				// LoadEnding on StartOptions runs after half the length of the fade clip. With a
				// 1-second clip the scene change is requested 0.5 seconds into the fade.
				UIObj.GetComponent<StartOptions>().Invoke("LoadEnding", UIObj.GetComponent<StartOptions>().fadeColorAnimationClip.length * 0.5f);
			
				//【フェードアウトからエンディングに移る】
				Debug.Log("エンディングへ");
				
				// Restarts layer 0 of the FadeImage animator at time 0, using the name hash from
				// its current transition info. It then fires the "fade" trigger on
				// StartOptions.animColorFade.
				var info = GameObject.Find("FadeImage").GetComponent<Animator>().GetAnimatorTransitionInfo(0);
				GameObject.Find("FadeImage").GetComponent<Animator> ().Play(info.nameHash, 0, 0);
				UIObj.GetComponent<StartOptions>().animColorFade.SetTrigger("fade");	
			}
			
		}
		
		// 初期化
		float IniAspectXZ = (float)Screen.height / Screen.width;
		float CamAspectXZ = cam_height / cam_width;
		
		// 1.orthographicSizeの調整
		cam.orthographicSize = cam_height / 2.0f / pixelPerUnit;
		
		// 2.表示領域調整
		// (1) 画面が背景画像の縦横比より横長
		if (CamAspectXZ > IniAspectXZ)
		{
			// 2画面の高さがウインドウの高さになるようにする
			float height = cam_height / Screen.height;
			
			// 3カメラの横幅の値を計算
			// 画面の横幅は プレイヤー表示の画像の幅 * ウインドウの高さに対する
			float width = cam_width / (Screen.width * height);
			
			// 4そこから得た値を viewport に代入する
			cam.rect = new Rect ((1.0f - width) / 2.0f, 0f, width, 1.0f);
		}
		else
		{
			// 2画面の幅がウインドウの幅になるようにする
			float width = cam_width / Screen.width;
			
			// 3
			float height = cam_height / (Screen.height * width);
			
			// 4
			cam.rect = new Rect (0f, (1.0f - height) / 2.0f, 1.0f, height);
		}
		
		//アイテムゲットフラグが1の場合、そのアイテムのアクティブを立たせる
		for (int i = 0; i < ITEM_MAX; i++){
			// This loop only turns renderers on. It is how a slot becomes visible on the frame
			// after its ItemGet_Flag is set to 1.
			if(ItemGet_Flag[i] == 1){
				ItemGets[i].GetComponent<Renderer>().enabled = true;
			}	
		}
		
	}
	
	/// <summary>
	/// 終了時の処理
	/// </summary>
	void OnDestroy()
	{
		// OnDestroy and OnApplicationQuit both call AnalyticsSave. Quitting the app can therefore
		// send the flag events twice.
		AnalyticsSave();
	}
	
	void OnApplicationQuit()
	{
		AnalyticsSave();
	}
	
	/// <summary>
	/// Sends ten separate "GameMain" custom events, one per flag, each with a single 0/1 attribute.
	/// The flags covered are Item0–4, Box1–4 and DoorOpen1.
	/// </summary>
	void AnalyticsSave(){
			//フラグ状態をゲームを終了するたびにAnalyticsで記録
		Dictionary<string, object> eventAttributes;
		
        //AnalyticsManager 用のカスタムイベント
        string eventName = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Item0_Flag", System.Convert.ToInt32(Prog_Item0_Flag));
		Analytics.Analytics.CustomEvent(eventName, eventAttributes);
	
		//AnalyticsManager 用のカスタムイベント
		string eventName2 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Item1_Flag", System.Convert.ToInt32(Prog_Item1_Flag));
		Analytics.Analytics.CustomEvent(eventName2, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName3 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Item2_Flag", System.Convert.ToInt32(Prog_Item2_Flag));
		Analytics.Analytics.CustomEvent(eventName3, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName4 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Item3_Flag", System.Convert.ToInt32(Prog_Item3_Flag));
		Analytics.Analytics.CustomEvent(eventName4, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName5 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Item4_Flag", System.Convert.ToInt32(Prog_Item4_Flag));
		Analytics.Analytics.CustomEvent(eventName5, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName6 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Gimmic_Box1Clear_Flag", System.Convert.ToInt32(Prog_Gimmic_Box1Clear_Flag));
		Analytics.Analytics.CustomEvent(eventName6, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName7 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Gimmic_Box2Clear_Flag", System.Convert.ToInt32(Prog_Gimmic_Box2Clear_Flag));
		Analytics.Analytics.CustomEvent(eventName7, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName8 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Gimmic_Box3Clear_Flag", System.Convert.ToInt32(Prog_Gimmic_Box3Clear_Flag));
		Analytics.Analytics.CustomEvent(eventName8, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName9 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Gimmic_Box4Clear_Flag", System.Convert.ToInt32(Prog_Gimmic_Box4Clear_Flag));
		Analytics.Analytics.CustomEvent(eventName9, eventAttributes);
		
		//AnalyticsManager 用のカスタムイベント
		string eventName10 = "GameMain";
		eventAttributes = new Dictionary<string, object>();
		eventAttributes.Add("Prog_Gimmic_DoorOpen1_Flag", System.Convert.ToInt32(Prog_Gimmic_DoorOpen1_Flag));
		Analytics.Analytics.CustomEvent(eventName10, eventAttributes);
	}
	
	void OnEnable() {
		// The coroutine is started by its string name. This only works because BGM_PlayAdjustment
		// is an IEnumerator method of this same component.
		StartCoroutine("BGM_PlayAdjustment");
	}
	
	private IEnumerator BGM_PlayAdjustment() {
		// After 1.5 seconds the main room BGM starts. OnEnable runs before Start, so the music
		// begins after the scene setup is done.
		yield return new WaitForSeconds(1.5f);
		SoundManager.Instance.PlayBGM((int)SoundManager.BGM_LIST.ROOMMAIN);
	}
	
	void OnDisable() {

	}

    void OnTouchStart(object sender, CustomInputEventArgs e)
    {
    }
    
    /// <summary>
    /// Handles taps, called every frame from Update. A press is turned into a world point and
    /// resolved against Physics2D colliders. Then one of three paths runs: description mode, the
    /// item-window handler, or the large name switch over scene objects. InputWait_Flag and the UI
    /// wait flag on StartOptions must both be false for any of these paths to run.
    /// </summary>
    void OnTouchEV(){
        // After the opening ends, the idle-ad flag is raised again on every frame; a touch
        // restarts the idle timer.
        if (OPEnd_Flag)
        {
            NotInputAd_Flag = true;
        }
		// A press pushes the idle-ad timer forward even while input is otherwise blocked, so time
		// spent tapping never counts as idle.
		if (NotInputAd_Flag && Input.GetMouseButtonDown (0)) {
			NotInputAd_OnTime = Time.realtimeSinceStartup;
			NotInputAd_TimeInputFlag = true;
		}
		if (InputWait_Flag == false)
        {
			if(UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false)
        	{
        	   // GetMouseButtonDown(0) is true only on the frame of the press. On touch devices
        	   // Unity also reports the first touch this way by default.
        	   if (Input.GetMouseButtonDown (0)) { 
				OnTouchStart_x = Input.mousePosition.x;
				OnTouchStart_y = Input.mousePosition.y;
				
				
				bool goback= false;
				string str = string.Format ("OnTouchEnd X={0} Y={1}", Input.mousePosition.x, Input.mousePosition.y);
					Debug.Log (str);
					
					//手触り判定時に動く
					if(OnTouchStart_x <= Input.mousePosition.x + OnTouchrange_play && OnTouchStart_x >= Input.mousePosition.x - OnTouchrange_play){
						if(OnTouchStart_y <= Input.mousePosition.y + OnTouchrange_play && OnTouchStart_y >= Input.mousePosition.y - OnTouchrange_play){
							
						//もしフリック中でなければ
						 if(FlickFlag == false){
							
							// When the item window is open, taps go to the else branch below,
							// which only deals with inventory slots. Scene objects under the
							// window do not react.
							if(ItemWindow_Flag == false){
								//クリック位置の取得
							aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
							
							// Every 2D collider under the point is returned. The order of this
							// array decides which object is handled when several overlap.
							var colliderArr = Physics2D.OverlapPointAll(aTapPoint);
							
							for (int i = 0; i < colliderArr.Length; i++) {
								Debug.Log("colliderArr" + colliderArr.Length +":"+ colliderArr[i].name);
							}
							
							if(colliderArr.Length >= 1){
							
							
								GameObject aTouchedObject;
								// BottomScreen, DescriptionEnd and move_view_4 can lie over other
								// colliders. When one of them comes first and a second hit exists,
								// the second hit is handled, so a dial placed over move_view_4
								// still turns. Only index 1 is considered as the fallback.
								if(colliderArr.Length >= 2 && (colliderArr[0].name == "BottomScreen" || colliderArr[0].name == "DescriptionEnd" || colliderArr[0].name == "move_view_4")){
									aTouchedObject = colliderArr[1].transform.gameObject;
									Debug.Log ("実行：" + aTouchedObject.name);
								}else{
									aTouchedObject = colliderArr[0].transform.gameObject;
									Debug.Log ("実行：" + aTouchedObject.name);
								}
								
								
								// In description mode every tap is swallowed, and only
								// DescriptionEnd closes it. The return also skips the
								// FirstItemGet_Flag reset at the end of this method.
								if(DescriptionFlag == true){
									if(aTouchedObject.name == "DescriptionEnd"){
										goback = true;
											DescriptionFlag = false;
											DescriptionObj.SetActive(false);
											//クリック音
									    SoundManager.Instance.PlaySE(SE_CLICK);
										}
									return;
								}else{
								
								// Matching is by exact GameObject name, so renaming a scene object
								// silently sends its taps to the default click sound.
								switch(aTouchedObject.name)
								{
									//オープニング
									case "Opening_jp":
										// Either opening image closes the opening, shows view 0
										// and starts the idle-ad cycle through OPEnd_Flag.
										OPObj.SetActive(false);
										//クリック音
										SoundManager.Instance.PlaySE(SE_CLICK);
										
										goback = true;
										Views[0].SetActive(true);
													
										//オープニング終了フラグON			
										OPEnd_Flag = true;
										NotInputAd_Flag = true;
										break;
									
									case "Opening_us":
										OPObj.SetActive(false);
										//クリック音
										SoundManager.Instance.PlaySE(SE_CLICK);
										goback = true;
										Views[0].SetActive(true);		
										
										//オープニング終了フラグON			
										OPEnd_Flag = true;
										NotInputAd_Flag = true;
										break;
									
									// Reports the options tap, raises UIPauseFlag on StartOptions
									// and then calls Pause.Update directly, so the pause is
									// handled in this same frame.
									case "icon_options":
										   SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options++;
									       //AnalyticsManager 用のカスタムイベント
									       string eventName = "GameMain";
									       Dictionary<string, object> eventAttributes = new Dictionary<string, object>();
									       eventAttributes.Add("AnGameMain_Options", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options);
									       Analytics.Analytics.CustomEvent(eventName, eventAttributes);
									       
										goback = true;
										
										UIObj.GetComponent<StartOptions>().UIPauseFlag = true;
										UIObj.GetComponent<Pause>().Update();
										break;
									// A tap on an inventory slot outside the item window goes
									// through Dis_ItemSelect. Depending on the state there, it
									// selects the slot or enlarges the slot that is already
									// selected.
									case "itemget0":
										Dis_ItemSelect(0);
										break;
									case "itemget1":
										Dis_ItemSelect(1);
										break;
									case "itemget2":
										Dis_ItemSelect(2);
										break;
									case "itemget3":
										Dis_ItemSelect(3);
										break;
									case "itemget4":
										Dis_ItemSelect(4);
										break;
									case "itemget5":
										Dis_ItemSelect(5);
										break;
									case "BottomScreen":
										
										goback = true;
										break;
									
									//ここから視点移動系
									case "move_view_1":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(1);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
										
									case "move_view_2":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(2);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
										
									case "move_view_3":
										// View 3 can only be entered while Box1 is unsolved. After
										// Box1 is cleared the tap just clicks.
										if(Prog_Gimmic_Box1Clear_Flag == false){
											Change_ViewSpotInit();
											ViewReturn2 = ViewSpot;
											Change_ViewSpot(3);
											goback = true;
											SoundManager.Instance.PlaySE(SE_KINUZURE);
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
									case "move_view_4":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(4);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_5":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(5);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_6":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(6);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_7":
										// View 7 closes in the same way once Box2 is cleared.
										if(Prog_Gimmic_Box2Clear_Flag == false){
											Change_ViewSpotInit();
											ViewReturn2 = ViewSpot;
											Change_ViewSpot(7);
											goback = true;
											SoundManager.Instance.PlaySE(SE_KINUZURE);
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
									case "move_view_8":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(8);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_9":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(9);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_10":
										// View 10 opens only after the driver plate has been used
										// (Prog_Gimmic_DriverClear_Flag).
										if(Prog_Gimmic_DriverClear_Flag== true){
											Change_ViewSpotInit();
											ViewReturn = ViewSpot;
											Change_ViewSpot(10);
											goback = true;
											SoundManager.Instance.PlaySE(SE_KINUZURE);
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
									case "move_view_11":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(11);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_12":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(12);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_13":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(13);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_14":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(14);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_15":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(15);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;

									case "move_view_16":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(16);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_17":
										Change_ViewSpotInit();
										ViewReturn2 = ViewSpot;
										Change_ViewSpot(17);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_18":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(18);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_19":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(19);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_20":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(20);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;

									case "move_view_21":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(21);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
									
									case "move_view_22":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(22);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
							
									// View 0 and view 1 swap with either side button. Each swap
									// overwrites ViewReturn with the view being left.
									case "LBtn_view_0":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(1);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
										
									case "RBtn_view_0":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(1);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;

									
									case "LBtn_view_1":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(0);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
										
									case "RBtn_view_1":
										Change_ViewSpotInit();
										ViewReturn = ViewSpot;
										Change_ViewSpot(0);
										goback = true;
										SoundManager.Instance.PlaySE(SE_KINUZURE);
										break;
		

										
									// Each Return button pops one level through ReturnView, inner
									// level first. The Return cases differ only in name.
									case "Return_view_1":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
									
									case "Return_view_2":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
									
									case "Return_view_3":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
																		
									case "Return_view_4":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
									
									case "Return_view_5":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
									
									case "Return_view_6":
									
										Change_ViewSpotInit();
										ReturnView();
										break;

									case "Return_view_7":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_8":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_9":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_10":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_11":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_12":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_13":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_14":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_15":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_16":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_17":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_18":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_19":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_20":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_21":
									
										Change_ViewSpotInit();
										ReturnView();
										break;
										
									case "Return_view_22":
									
										Change_ViewSpotInit();
										ReturnView();
										break;

									
									// The overlay is tapped while its renderer is hidden. The
									// first tap sets Prog_Item0_Flag, shows the overlay in two
									// views, puts the item in slot 0 with the window opened on it,
									// and saves. Later taps only click.
									case "06_zoom4_2_DriverNot":
										//アイテムゲットおよびオブジェクト投入
										if(Prog_Item0_Flag == false){
											Prog_Item0_Flag = true;
											Obj_06_zoom4_2_DriverNot.GetComponent<Renderer>().enabled = true;
											Obj_00_base0_2_DriverNot.GetComponent<Renderer>().enabled = true;
											
											Dis_ItemGet(0);
											DateSave();
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
									// Same flow for slot 3, with the overlay shown in three views.
									case "06_zoom4_2_CheeseNot":
										//アイテムゲットおよびオブジェクト投入
										if(Prog_Item3_Flag == false){
											Prog_Item3_Flag = true;
											Obj_06_zoom4_2_CheeseNot.GetComponent<Renderer>().enabled = true;
											Obj_00_base0_2_CheeseNot.GetComponent<Renderer>().enabled = true;
											Obj_01_base1_2_CheeseNot.GetComponent<Renderer>().enabled = true;
											
											Dis_ItemGet(3);
											DateSave();
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;

									// On Android and iPhone this requests an interstitial and
									// reports the tap count. Other platforms only log.
									case "MovieAD":
										if (Application.platform == RuntimePlatform.Android) {
											GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
											SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD++;
									        //AnalyticsManager 用のカスタムイベント
									        string eventName11 = "GameMain";
									        eventAttributes = new Dictionary<string, object>();
									        eventAttributes.Add("AnGameMain_MovieAD", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD);
									        Analytics.Analytics.CustomEvent(eventName11, eventAttributes);
										}else if (Application.platform == RuntimePlatform.IPhonePlayer) {
											GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
											SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD++;
									        //AnalyticsManager 用のカスタムイベント
									        string eventName12 = "GameMain";
									        eventAttributes = new Dictionary<string, object>();
									        eventAttributes.Add("AnGameMain_MovieAD", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_MovieAD);
									        Analytics.Analytics.CustomEvent(eventName12, eventAttributes);
										}else{
											//広告を動作させない地域
											Debug.Log("インタースティシャル広告実行タイミング");
										}
										break;
									
									//ギミックのパズル開始
									//ボックス１「２１０５」									
									case "03_Number_0":
										if(Prog_Gimmic_Box1Clear_Flag == false){
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box1Btn[0]++;
											if(Box1Btn[0] >= 10){
												Box1Btn[0] = 0;
											} 
											Obj_03_Number_0.GetComponent<Roll_Number>().SetNumber(Box1Btn[0]);
											Debug.Log("aaaaa:" + Box1Btn[0] +Box1Btn[1] +Box1Btn[2] +Box1Btn[3] );
											if(Box1Btn[0] == 2 && Box1Btn[1] == 1 && Box1Btn[2] == 0 && Box1Btn[3] == 5){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box1Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
									
									case "03_Number_1":
										if(Prog_Gimmic_Box1Clear_Flag == false){
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box1Btn[1]++;
											if(Box1Btn[1] >= 10){
												Box1Btn[1] = 0;
											}
											Obj_03_Number_1.GetComponent<Roll_Number>().SetNumber(Box1Btn[1]);
											Debug.Log("aaaaa:" + Box1Btn[0] +Box1Btn[1] +Box1Btn[2] +Box1Btn[3] );
											if(Box1Btn[0] == 2 && Box1Btn[1] == 1 && Box1Btn[2] == 0 && Box1Btn[3] == 5){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box1Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
									
									case "03_Number_2":
										if(Prog_Gimmic_Box1Clear_Flag == false){
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box1Btn[2]++;
											if(Box1Btn[2] >= 10){
												Box1Btn[2] = 0;
											}
											Obj_03_Number_2.GetComponent<Roll_Number>().SetNumber(Box1Btn[2]);
											Debug.Log("aaaaa:" + Box1Btn[0] +Box1Btn[1] +Box1Btn[2] +Box1Btn[3] );
											if(Box1Btn[0] == 2 && Box1Btn[1] == 1 && Box1Btn[2] == 0 && Box1Btn[3] == 5){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box1Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
										
									case "03_Number_3":
										if(Prog_Gimmic_Box1Clear_Flag == false){
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box1Btn[3]++;
											if(Box1Btn[3] >= 10){
												Box1Btn[3] = 0;
											}
											Obj_03_Number_3.GetComponent<Roll_Number>().SetNumber(Box1Btn[3]);
											Debug.Log("aaaaa:" + Box1Btn[0] +Box1Btn[1] +Box1Btn[2] +Box1Btn[3] );
											if(Box1Btn[0] == 2 && Box1Btn[1] == 1 && Box1Btn[2] == 0 && Box1Btn[3] == 5){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box1Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
									// Needs slot 0 selected, item 0 obtained and the plate unused.
									// It shows the overlays in three views and saves. Slot 0 stays
									// filled.
									case "08_zoom6_2":
										
										if(Prog_Gimmic_DriverClear_Flag == false && ItemSelect_Flag == 0 && Prog_Item0_Flag == true ){
											
											SoundManager.Instance.PlaySE(25);
											Prog_Gimmic_DriverClear_Flag = true;
											Obj_08_zoom6_2.GetComponent<Renderer>().enabled = true;
											Obj_00_base0_2_PlateNot.GetComponent<Renderer>().enabled = true;
											Obj_06_zoom4_2_PlateNot.GetComponent<Renderer>().enabled = true;
											DateSave();
											
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
										
									// A Box2 dial cycles through eight states, wrapping from 7 to
									// 0. State 0 hides the sprite. State 1 re-enables it in white,
									// and states 2–7 tint it red, green, blue, yellow, magenta and
									// cyan. States 2–7 only change the colour, so they rely on
									// state 1 having turned the renderer back on.
									case "07_Number_0":
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box2Btn[0]++;
											if(Box2Btn[0] >= 8){
												Box2Btn[0] = 0;
											}
											
											switch (Box2Btn[0])
											{
												case 0:
													Obj_07_Number_0.GetComponent<Renderer>().enabled = false;
													break;
												case 1:
													Obj_07_Number_0.GetComponent<Renderer>().enabled = true;
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
													break;
												case 2:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
													break;
												case 3:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 4:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 5:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 6:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 7:
													Obj_07_Number_0.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
													break;
											}								
										
										// Box2 opens when the dials read 7,4,5,6, which is cyan,
										// blue, yellow, magenta from left to right.
										if(Box2Btn[0] == 7 && Box2Btn[1] == 4 && Box2Btn[2] == 5 && Box2Btn[3] == 6){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box2Clear");
											}
										
										break;
									
									case "07_Number_1":
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box2Btn[1]++;
											if(Box2Btn[1] >= 8){
												Box2Btn[1] = 0;
											}
											
											switch (Box2Btn[1])
											{
												case 0:
													Obj_07_Number_1.GetComponent<Renderer>().enabled = false;
													break;
												case 1:
													Obj_07_Number_1.GetComponent<Renderer>().enabled = true;
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
													break;
												case 2:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
													break;
												case 3:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 4:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 5:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 6:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 7:
													Obj_07_Number_1.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
													break;
											}								
										
										if(Box2Btn[0] == 7 && Box2Btn[1] == 4 && Box2Btn[2] == 5 && Box2Btn[3] == 6){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box2Clear");
											}
										break;
										
									
									case "07_Number_2":
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box2Btn[2]++;
											if(Box2Btn[2] >= 8){
												Box2Btn[2] = 0;
											}
											
											switch (Box2Btn[2])
											{
												case 0:
													Obj_07_Number_2.GetComponent<Renderer>().enabled = false;
													break;
												case 1:
													Obj_07_Number_2.GetComponent<Renderer>().enabled = true;
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
													break;
												case 2:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
													break;
												case 3:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 4:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 5:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 6:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 7:
													Obj_07_Number_2.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
													break;
											}								
										
										if(Box2Btn[0] == 7 && Box2Btn[1] == 4 && Box2Btn[2] == 5 && Box2Btn[3] == 6){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box2Clear");
											}
										break;
										
										
									case "07_Number_3":
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box2Btn[3]++;
											if(Box2Btn[3] >= 8){
												Box2Btn[3] = 0;
											}
											
											switch (Box2Btn[3])
											{
												case 0:
													Obj_07_Number_3.GetComponent<Renderer>().enabled = false;
													break;
												case 1:
													Obj_07_Number_3.GetComponent<Renderer>().enabled = true;
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
													break;
												case 2:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
													break;
												case 3:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 4:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(0.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 5:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
													break;
												case 6:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 1.0f, 1.0f);
													break;
												case 7:
													Obj_07_Number_3.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 1.0f, 1.0f);
													break;
											}								
										
										if(Box2Btn[0] == 7 && Box2Btn[1] == 4 && Box2Btn[2] == 5 && Box2Btn[3] == 6){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box2Clear");
											}
										break;
									
									// The Box3 dials step from 0 to 11 and wrap at 12. The check
									// is order-independent: a sorted copy must read 1,4,5,8. Dials
									// at 8,1,5,4 or at 5,8,4,1 both open the box.
									case "05_Number_0":
										if(Prog_Gimmic_Box3Clear_Flag == false){
											
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box3Btn[0]++;
											if(Box3Btn[0] >= 12){
												Box3Btn[0] = 0;
											} 
											Obj_05_Number_0.GetComponent<Roll_Number>().SetNumber(Box3Btn[0]);
											Debug.Log("aaaaa:" + Box3Btn[0] +Box3Btn[1] +Box3Btn[2] +Box3Btn[3] );
											// Sorting a copy leaves Box3Btn in dial order, which
											// is the order Roll_Number displays.
											int[] numList3 =  {Box3Btn[0], Box3Btn[1], Box3Btn[2], Box3Btn[3]};
											System.Array.Sort(numList3);
											Debug.Log("Box3Clear:" +numList3[0] +numList3[1] + numList3[2] + numList3[3]);

											if(numList3[0] == 1 && numList3[1] == 4 && numList3[2] == 5 && numList3[3] == 8){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box3Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
									
									case "05_Number_1":
										if(Prog_Gimmic_Box3Clear_Flag == false){
											
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box3Btn[1]++;
											if(Box3Btn[1] >= 12){
												Box3Btn[1] = 0;
											}
											Obj_05_Number_1.GetComponent<Roll_Number>().SetNumber(Box3Btn[1]);
											Debug.Log("aaaaa:" + Box3Btn[0] +Box3Btn[1] +Box3Btn[2] +Box3Btn[3] );
											
											int[] numList3 =  {Box3Btn[0], Box3Btn[1], Box3Btn[2], Box3Btn[3]};
											System.Array.Sort(numList3);
											Debug.Log("Box3Clear:" +numList3[0] +numList3[1] + numList3[2] + numList3[3]);

											if(numList3[0] == 1 && numList3[1] == 4 && numList3[2] == 5 && numList3[3] == 8){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box3Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
									
									case "05_Number_2":
										if(Prog_Gimmic_Box3Clear_Flag == false){
											
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box3Btn[2]++;
											if(Box3Btn[2] >= 12){
												Box3Btn[2] = 0;
											}
											Obj_05_Number_2.GetComponent<Roll_Number>().SetNumber(Box3Btn[2]);
											Debug.Log("aaaaa:" + Box3Btn[0] +Box3Btn[1] +Box3Btn[2] +Box3Btn[3] );

											int[] numList3 =  {Box3Btn[0], Box3Btn[1], Box3Btn[2], Box3Btn[3]};
											System.Array.Sort(numList3);
											Debug.Log("Box3Clear:" +numList3[0] +numList3[1] + numList3[2] + numList3[3]);

											if(numList3[0] == 1 && numList3[1] == 4 && numList3[2] == 5 && numList3[3] == 8){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box3Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
										
									
									case "05_Number_3":
										if(Prog_Gimmic_Box3Clear_Flag == false){
											
											SoundManager.Instance.PlaySE(SE_SWITCHON);
											Box3Btn[3]++;
											if(Box3Btn[3] >= 12){
												Box3Btn[3] = 0;
											}
											Obj_05_Number_3.GetComponent<Roll_Number>().SetNumber(Box3Btn[3]);
											Debug.Log("aaaaa:" + Box3Btn[0] +Box3Btn[1] +Box3Btn[2] +Box3Btn[3] );

											int[] numList3 =  {Box3Btn[0], Box3Btn[1], Box3Btn[2], Box3Btn[3]};
											System.Array.Sort(numList3);
											Debug.Log("Box3Clear:" +numList3[0] +numList3[1] + numList3[2] + numList3[3]);

											if(numList3[0] == 1 && numList3[1] == 4 && numList3[2] == 5 && numList3[3] == 8){
												//イベントクリア：（ボックス開錠）
												StartCoroutine("Box3Clear");
											}
										}else{
											SoundManager.Instance.PlaySE(SE_CLICK);
										}
										break;
								
								
									// Box4Btn[0] is plate 19: 0 means empty, and 1 to 4 is the
									// cheese on it. Cheese value = 5 − slot, so slot 4 gives 1 and
									// slot 1 gives 4. Tapping a filled plate returns its cheese to
									// slot 5 − value and opens the item window on it. Tapping an
									// empty plate places the selected cheese, empties that slot
									// and clears the selection.
									case "19_Cheese_Col":
										if(Prog_Gimmic_Box4Clear_Flag == false){
											//もしチーズがあったらチーズを回収
											if(Box4Btn[0] >= 1){
												//アイテムゲットおよびオブジェクト非表示
												switch(Box4Btn[0])
												{
													case 1:
													Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
													ItemGets[4].GetComponent<Item_Number>().SetItem(1);
													Dis_ItemGet(4);
													Box4Btn[0] = 0;
													break;
													case 2:
													Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
													ItemGets[3].GetComponent<Item_Number>().SetItem(1);
													Dis_ItemGet(3);
													Box4Btn[0] = 0;
													break;
													case 3:
													Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
													ItemGets[2].GetComponent<Item_Number>().SetItem(1);
													Dis_ItemGet(2);
													Box4Btn[0] = 0;
													break;
													case 4:
													Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
													ItemGets[1].GetComponent<Item_Number>().SetItem(1);
													Dis_ItemGet(1);
													Box4Btn[0] = 0;
													break;
												}
												
											}else{
												if(Prog_Gimmic_Box4Clear_Flag == false){
													// Placing a cheese needs both the current selection
													// and the matching Prog_Item flag. Example: with
													// slot 1 selected and Prog_Item1_Flag true, plate 19
													// becomes 4 and shows Obj_19_Cheese_4.
													if(ItemSelect_Flag == 1 && Prog_Item1_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[0] = 4;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[1] = 0;
														ItemGets[1].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 2 && Prog_Item2_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[0] = 3;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[2] = 0;
														ItemGets[2].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 3 && Prog_Item3_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[0] = 2;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[3] = 0;
														ItemGets[3].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 4 && Prog_Item4_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[0] = 1;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[4] = 0;
														ItemGets[4].GetComponent<Item_Number>().SetItem(0);
													}else{
														SoundManager.Instance.PlaySE(SE_CLICK);
													}
													
													// After any placement attempt, this shows exactly
													// the sprite that matches the plate's value. A
													// rejected attempt leaves the value at 0 and hides
													// all four.
													switch(Box4Btn[0])
													{
														case 0:
														Box4Btn[0] = 0;
														Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 1:
														Box4Btn[0] = 1;
														Obj_19_Cheese_1.GetComponent<Renderer>().enabled = true;
														Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 2:
														Box4Btn[0] = 2;
														Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_2.GetComponent<Renderer>().enabled = true;
														Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 3:
														Box4Btn[0] = 3;
														Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_3.GetComponent<Renderer>().enabled = true;
														Obj_19_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 4:
														Box4Btn[0] = 4;
														Obj_19_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_19_Cheese_4.GetComponent<Renderer>().enabled = true;
														break;
													}
													
													
													//イベントクリア：（ボックス開錠）
													if(Box4Btn[0] == 1 && Box4Btn[1] == 2 && Box4Btn[2] == 3 && Box4Btn[3] == 4){
														StartCoroutine("Box4Clear");
													}
												
												}
											}
										}
										else{
											// After the puzzle is solved, each plate plays its own
											// sound index: 26 here, and 28, 27 and 29 on plates
											// 20, 21 and 22.
											SoundManager.Instance.PlaySE(26);
										}
										
										break;
									
									// Same logic as plate 19, applied to Box4Btn[1] and the
									// 20_Cheese sprites.
									case "20_Cheese_Col":
										if(Prog_Gimmic_Box4Clear_Flag == false){
											//もしチーズがあったらチーズを回収
											if(Box4Btn[1] >= 1){
												//アイテムゲットおよびオブジェクト非表示
												switch(Box4Btn[1])
												{
													case 1:
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
														ItemGets[4].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(4);
														Box4Btn[1] = 0;
														break;
													case 2:
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
														ItemGets[3].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(3);
														Box4Btn[1] = 0;
														break;
													case 3:
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
														ItemGets[2].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(2);
														Box4Btn[1] = 0;
														break;
													case 4:
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
														ItemGets[1].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(1);
														Box4Btn[1] = 0;
														break;
												}
												
											}else{
												if(Prog_Gimmic_Box4Clear_Flag == false){
													if(ItemSelect_Flag == 1 && Prog_Item1_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[1] = 4;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[1] = 0;
														ItemGets[1].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 2 && Prog_Item2_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[1] = 3;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[2] = 0;
														ItemGets[2].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 3 && Prog_Item3_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[1] = 2;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[3] = 0;
														ItemGets[3].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 4 && Prog_Item4_Flag == true ){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[1] = 1;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[4] = 0;
														ItemGets[4].GetComponent<Item_Number>().SetItem(0);
													}else{
														SoundManager.Instance.PlaySE(SE_CLICK);
													}
													
													switch(Box4Btn[1])
													{
														case 0:
														Box4Btn[1] = 0;
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 1:
														Box4Btn[1] = 1;
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = true;
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 2:
														Box4Btn[1] = 2;
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = true;
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 3:
														Box4Btn[1] = 3;
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = true;
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 4:
														Box4Btn[1] = 4;
														Obj_20_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_20_Cheese_4.GetComponent<Renderer>().enabled = true;
														break;
													}
																							
													//イベントクリア：（ボックス開錠）
													if(Box4Btn[0] == 1 && Box4Btn[1] == 2 && Box4Btn[2] == 3 && Box4Btn[3] == 4){
														StartCoroutine("Box4Clear");
													}
												}
											}
										}
										else{
											SoundManager.Instance.PlaySE(28);
										}
										break;
									
									
									// Same logic as plate 19, applied to Box4Btn[2] and the
									// 21_Cheese sprites.
									case "21_Cheese_Col":
										if(Prog_Gimmic_Box4Clear_Flag == false){
											//もしチーズがあったらチーズを回収
											if(Box4Btn[2] >= 1){
												//アイテムゲットおよびオブジェクト非表示
												switch(Box4Btn[2])
												{
													case 1:
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
														ItemGets[4].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(4);
														Box4Btn[2] = 0;
														break;
													case 2:
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
														ItemGets[3].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(3);
														Box4Btn[2] = 0;
														break;
													case 3:
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
														ItemGets[2].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(2);
														Box4Btn[2] = 0;
														break;
													case 4:
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;
														ItemGets[1].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(1);
														Box4Btn[2] = 0;
														break;
												}
												
											}else{
												if(Prog_Gimmic_Box4Clear_Flag == false){
													if(ItemSelect_Flag == 1 && Prog_Item1_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[2] = 4;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[1] = 0;
														ItemGets[1].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 2 && Prog_Item2_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[2] = 3;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[2] = 0;
														ItemGets[2].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 3 && Prog_Item3_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[2] = 2;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[3] = 0;
														ItemGets[3].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 4 && Prog_Item4_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[2] = 1;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[4] = 0;
														ItemGets[4].GetComponent<Item_Number>().SetItem(0);
													}else{
														SoundManager.Instance.PlaySE(SE_CLICK);
													}
													
													switch(Box4Btn[2])
													{
														case 0:
														Box4Btn[2] = 0;
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 1:
														Box4Btn[2] = 1;
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = true;
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 2:
														Box4Btn[2] = 2;
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = true;
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 3:
														Box4Btn[2] = 3;
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = true;
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 4:
														Box4Btn[2] = 4;
														Obj_21_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_21_Cheese_4.GetComponent<Renderer>().enabled = true;
														break;
													}
																							
													//イベントクリア：（ボックス開錠）
													if(Box4Btn[0] == 1 && Box4Btn[1] == 2 && Box4Btn[2] == 3 && Box4Btn[3] == 4){
														StartCoroutine("Box4Clear");
													}
												}
											}
										}else{
											SoundManager.Instance.PlaySE(27);
										}
										break;
									
									// Same logic as plate 19, applied to Box4Btn[3] and the
									// 22_Cheese sprites.
									case "22_Cheese_Col":
										if(Prog_Gimmic_Box4Clear_Flag == false){
											//もしチーズがあったらチーズを回収
											if(Box4Btn[3] >= 1){
												//アイテムゲットおよびオブジェクト非表示
												switch(Box4Btn[3])
												{
													case 1:
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
														ItemGets[4].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(4);
														Box4Btn[3] = 0;
														break;
													case 2:
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
														ItemGets[3].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(3);
														Box4Btn[3] = 0;
														break;
													case 3:
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
														ItemGets[2].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(2);
														Box4Btn[3] = 0;
														break;
													case 4:
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
														ItemGets[1].GetComponent<Item_Number>().SetItem(1);
														Dis_ItemGet(1);
														Box4Btn[3] = 0;
														break;
												}
												
											}else{
												if(Prog_Gimmic_Box4Clear_Flag == false){
													if(ItemSelect_Flag == 1 && Prog_Item1_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[3] = 4;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[1] = 0;
														ItemGets[1].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 2 && Prog_Item2_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[3] = 3;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[2] = 0;
														ItemGets[2].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 3 && Prog_Item3_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[3] = 2;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[3] = 0;
														ItemGets[3].GetComponent<Item_Number>().SetItem(0);
													}else if(ItemSelect_Flag == 4 && Prog_Item4_Flag == true){
														SoundManager.Instance.PlaySE(9);
														Box4Btn[3] = 1;
														//アイテムゲットフラグおよびアイテムを消す
														ItemSelect_Flag = -1;
														ItemGet_Flag[4] = 0;
														ItemGets[4].GetComponent<Item_Number>().SetItem(0);
													}else{
														SoundManager.Instance.PlaySE(SE_CLICK);
													}
													
													switch(Box4Btn[3])
													{
														case 0:
														Box4Btn[3] = 0;
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 1:
														Box4Btn[3] = 1;
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = true;
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 2:
														Box4Btn[3] = 2;
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = true;
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 3:
														Box4Btn[3] = 3;
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = true;
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = false;
														break;
														case 4:
														Box4Btn[3] = 4;
														Obj_22_Cheese_1.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_2.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_3.GetComponent<Renderer>().enabled = false;
														Obj_22_Cheese_4.GetComponent<Renderer>().enabled = true;
														break;
													}
																							
													//イベントクリア：（ボックス開錠）
													if(Box4Btn[0] == 1 && Box4Btn[1] == 2 && Box4Btn[2] == 3 && Box4Btn[3] == 4){
														StartCoroutine("Box4Clear");
													}
												}
											}
										}else{
											SoundManager.Instance.PlaySE(29);
										}
										break;
									
									// Before the plate puzzle is solved this only plays sound 21.
									// Afterwards it starts GameClear1, which blocks input at once,
									// so a second tap cannot start it again.
									case "18_zoom16_3":
										
										if(Prog_Gimmic_Box4Clear_Flag == false){
											SoundManager.Instance.PlaySE(21);
										}else{
											StartCoroutine("GameClear1");
										}
											
										break;
									// Any named collider without a case, including a missing scene
									// name, just plays the click sound.
									default:
										SoundManager.Instance.PlaySE(SE_CLICK);
										break;		
								}
							
								}
							}else if(DescriptionFlag == false){
								//【クリック音】
								SoundManager.Instance.PlaySE(SE_CLICK);
							}
							
							}else{
								//ITEMウィンドウフラグが立ってる時の動作
								aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
								
								// With the item window open, a tap is handled in three phases. A
								// hit on the enlarged slot only clicks. A hit on any other slot
								// goes to Dis_ItemSelect. A tap anywhere else closes the window.
								var colliderArr = Physics2D.OverlapPointAll(aTapPoint);
								
								bool F1 = false;
								bool F2 = false;
								bool F3 = false;
								bool F4 = false;
									
								if(!F1 && !F4){
									if(colliderArr.Length >= 1){
										for (int i1 = 0; i1 < colliderArr.Length; i1++) {
											for (int i2 = 0; i2 < ITEM_MAX; i2++) {
												// The first phase looks for the slot that is
												// currently enlarged among the hits. Once it is
												// found, both loops stop and the later phases are
												// skipped.
												if(i2 == ItemSelectBig_Flag && colliderArr[i1].name == "itemget" + i2.ToString()){
													F2 = true;
													//【クリック音】
													SoundManager.Instance.PlaySE(SE_CLICK);
													Debug.Log("なにもない:" + colliderArr[i1].name +"　だびでああ:" + i2.ToString() );
													break;
												}
											}
											if(F2){
												break;
											}
										}
									}
								}
									
								if(!F1 && !F2 && !F4){
									if(colliderArr.Length >= 1){
										for (int i1 = 0; i1 < colliderArr.Length; i1++) {
											for (int i2 = 0; i2 < ITEM_MAX; i2++) {
												// The second phase takes the first inventory slot
												// among the hits and passes it to Dis_ItemSelect.
												// That can re-select the slot, enlarge it instead,
												// or close the window when the slot is empty.
												if(colliderArr[i1].name == "itemget" + i2.ToString()){
													Dis_ItemSelect(i2);
													F3 = true;
													break;
												}										
											}
											if(F3){
												break;
											}
										}
									}
								}
									
								// The third phase closes the window on the enlarged slot. Close
								// also snaps ItemSelect_Flag back to that slot.
								if(!F1 && !F2 && !F3 && !F4){
									//フラグが立ってない場合はアイテムウィンドウが起動してないので何もなしで
										Dis_ItemWindow_Close(ItemSelectBig_Flag);
									if(colliderArr.Length >= 1){
										Debug.Log("アイテムひっこめ１" + "　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" +ItemSelect_Flag);
									}else{
										Debug.Log("アイテムひっこめ２" + "　ItemSelectBig_Flag:" + ItemSelectBig_Flag + "　ItemSelect_Flag" +ItemSelect_Flag);
									}
								}
							}
							
							// Dis_ItemGet sets this so that the window opened by an item pickup
							// does not also play the click sound. It is cleared after the next
							// handled tap.
							if(FirstItemGet_Flag == true){
								FirstItemGet_Flag = false;
							}
						
						}
					}
				 }
			   }
			}
		}
    }

    void OnTouchEnd(object sender, CustomInputEventArgs e)
    {
    }

	//【Box1のゲートイベント】
	IEnumerator Box1Clear() {
		//【動作を受け付けないようにする】
		InputWait_Flag = true;
		//【決定音】
		SoundManager.Instance.PlaySE(11);
		// The wait lets the unlock sound play before the box is drawn open.
		yield return new WaitForSeconds(0.65f);
		//【ボックスが開く】
		Obj_02_zoom0_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = true;
		Obj_01_base1_2_WhiteBoxOpen.GetComponent<Renderer>().enabled = true;
		Obj_00_base0_2_WhiteBox.GetComponent<Renderer>().enabled = true;
		//【フラグON】
		Prog_Gimmic_Box1Clear_Flag = true;
		//【ビューをもどす】
		Change_ViewSpotInit();
		// Returns one level from the dial view, which was entered through move_view_3 and so
		// popped from ViewReturn2. This happens before the item is given, so the item window opens
		// over the returned view.
		ReturnView();
		Prog_Item2_Flag = true;
		Dis_ItemGet(2);
		// Saving after Prog_Item2_Flag is set stores the box and the item together.
		DateSave();
		//【動作を受け付けるようにする】
		InputWait_Flag = false;
	}
	
	//【Box2のゲートイベント】
	IEnumerator Box2Clear() {
		//【動作を受け付けないようにする】
		InputWait_Flag = true;
		//【決定音】
		SoundManager.Instance.PlaySE(SE_R2BOXOPEN);
		// The same sequence as Box1Clear, but for the wood box: it gives slot 4 and sets
		// Prog_Item4_Flag.
		yield return new WaitForSeconds(0.75f);
		//【ボックスが開く】
		Obj_06_zoom4_2_WoodBoxOpen.GetComponent<Renderer>().enabled = true;
		Obj_01_base1_2_WoodBoxOpen.GetComponent<Renderer>().enabled = true;
		Obj_00_base0_2_WoodBox.GetComponent<Renderer>().enabled = true;
		//【フラグON】
		Prog_Gimmic_Box2Clear_Flag = true;
		//【ビューをもどす】
		Change_ViewSpotInit();
		ReturnView();
		Prog_Item4_Flag = true;
		Dis_ItemGet(4);
		DateSave();
		//【動作を受け付けるようにする】
		InputWait_Flag = false;
	}
	
	
	//【Box3のゲートイベント】
	IEnumerator Box3Clear() {
		//【動作を受け付けないようにする】
		InputWait_Flag = true;
		//【決定音】
		SoundManager.Instance.PlaySE(13);
		// The same sequence as Box1Clear, but for the refrigerator overlays and Obj_05_zoom3_2: it
		// gives slot 1 and sets Prog_Item1_Flag.
		yield return new WaitForSeconds(0.85f);
		//【ボックスが開く】
		Obj_02_zoom0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
		Obj_01_base1_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
		Obj_00_base0_2_RefrigeratorOpen.GetComponent<Renderer>().enabled = true;
		Obj_05_zoom3_2.GetComponent<Renderer>().enabled = true;
		//【フラグON】
		Prog_Gimmic_Box3Clear_Flag = true;
		//【ビューをもどす】
		Change_ViewSpotInit();
		ReturnView();
		Prog_Item1_Flag = true;
		Dis_ItemGet(1);
		DateSave();
		//【動作を受け付けるようにする】
		InputWait_Flag = false;
	}
	
	//【Box4のゲートイベント】
	IEnumerator Box4Clear() {
		//【動作を受け付けないようにする】
		InputWait_Flag = true;
		//【決定音】
		SoundManager.Instance.PlaySE(SE_EVCLEAR);
		// Two sounds play around the wait. Unlike the other boxes, this one gives no item and
		// stays in the current view, and only the clear overlays and the flag are saved.
		yield return new WaitForSeconds(0.55f);
		SoundManager.Instance.PlaySE(30);
		//【ボックスが開く】
		Obj_19_zoom17_2_YClear0.GetComponent<Renderer>().enabled = true;
		Obj_19_zoom17_2_YClear1.GetComponent<Renderer>().enabled = true;
		Obj_20_zoom18_2_RClear.GetComponent<Renderer>().enabled = true;
		Obj_21_zoom19_2_PClear.GetComponent<Renderer>().enabled = true;
		Obj_22_zoom20_2_BClear.GetComponent<Renderer>().enabled = true;
		//【フラグON】
		Prog_Gimmic_Box4Clear_Flag = true;
		DateSave();
		//【動作を受け付けるようにする】
		InputWait_Flag = false;
	}
	
	
	//【ゲームクリア１】
	IEnumerator GameClear1() {
		//【動作を受け付けないようにする】
		InputWait_Flag = true;
		// The flag is set before the first wait, so AnalyticsSave reports it even if the scene
		// ends mid-sequence.
		Prog_Gimmic_DoorOpen1_Flag = true;
		//【決定音】
		SoundManager.Instance.PlaySE(24);
		yield return new WaitForSeconds(1.4f);
		
		//【石像光る】
		Obj_18_zoom16_3.GetComponent<Renderer>().enabled = true;
		
		// After 1.4 + 2.5 = 3.9 seconds, EndingFlag1 is set. Update picks it up on its next frame
		// and starts the fade and the LoadEnding call. Input is released 2 seconds later.
		yield return new WaitForSeconds(2.5f);
		
		//【エンディング１へ】
		UIObj.GetComponent<StartOptions>().EndingFlag1 = true;

		yield return new WaitForSeconds(2f);
		//【動作を受け付けるようにする】
		InputWait_Flag = false;
	}	
	
	void Change_ViewSpotInit() {
	}

	//【全体の視点移動処理 任意場所を指定で移動】
	void Change_ViewSpot(int newViewSpot) {
		// Deactivating every view hides its children and their colliders together. Only the target
		// view can receive taps afterwards. newViewSpot must lie between 0 and 22.
		for (int i = 0; i <= VIEW_MAX; i++) {
			Views[i].SetActive(false);
		}
		Views[newViewSpot].SetActive(true);
		ViewSpot = newViewSpot;
		Debug.Log("現在の視点:" + ViewSpot.ToString());
	}
	
	
	//【特定アイテムゲット用処理】
	void Dis_ItemGet(int ItemNumber) {
		// Gives the slot its item and makes it both selected and enlarged-to-be. Because
		// ItemSelect_Flag already equals the slot and the window is closed, Dis_ItemSelect
		// enlarges it. Dis_ItemWindowRun skips its click because FirstItemGet_Flag is set, so only
		// the item-get sound plays.
		ItemGet_Flag[ItemNumber] = 1;
		ItemSelect_Flag = ItemNumber;
		ItemSelectBig_Flag = ItemNumber;
		FirstItemGet_Flag = true;
		Dis_ItemSelect(ItemNumber);
		SoundManager.Instance.PlaySE(SE_ITEMGET);
	}

	void OnSwipe(object sender, CustomInputEventArgs e)
    {
		if(InputWait_Flag == false && UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false){
        var str = string.Format("OnSwipe Pos[{0},{1}] Move[{2},{3}]",
            e.Input.ScreenPosition.x.ToString("0"),
            e.Input.ScreenPosition.y.ToString("0"),
            e.Input.DeltaPosition.x.ToString("0"),
            e.Input.DeltaPosition.y.ToString("0"));
		}
    }

    void OnFlickStart(object sender, FlickEventArgs e)
    {
    }

    void OnFlickComplete(object sender, FlickEventArgs e)
    {
		// When input is not blocked, logs the flick's direction, speed, acceleration and time, and
		// clears FlickFlag.
		if(InputWait_Flag == false && UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false){
        //【フリックコンプリート】
        var str = string.Format
        ("OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]", 
            e.Direction.ToString(), 
            e.Speed.ToString("0.000"), 
            e.Acceleration.ToString("0.000"),
            e.ElapsedTime.ToString("0.000"));
		Debug.Log(str);
		FlickFlag = false;		
		}
    }
	 
	void ViewSwitching(FlickEventArgs e) {
	}

	//ViewSwitching_Touch 視点変更のためのビュー切り替え処理
	void ViewSwitching_Touch(string S) {
		// A "Bottom" request jumps straight to view 0 and leaves both return slots unchanged.
		if(S == "Bottom"){
			Debug.Log("aaa");
			ViewSpot = 0;
			SoundManager.Instance.PlaySE(SE_VIEWCHANGE);
			Change_ViewSpot(ViewSpot);
			return;
		}
		
		if (ViewReturn != -1) {
			bool returnViewOn = false;
			if (returnViewOn == true) {
				ReturnView();
			}
			return;
		}
	}
	
	
	/// <summary>
	/// Pops the inner return slot if it is set, otherwise the outer one, and resets the popped slot
	/// to -1. Example: with ViewReturn 0 and ViewReturn2 2, the first call shows view 2 and the
	/// second shows view 0.
	/// </summary>
	void ReturnView(){
		
		if(ViewReturn2 != -1){
			ViewSpot = ViewReturn2;
			ViewReturn2 = -1;
		}else{
			ViewSpot = ViewReturn;
			ViewReturn = -1;
		}
		Change_ViewSpot(ViewSpot);
		SoundManager.Instance.PlaySE(SE_KINUZURE);

	}
	//アイテム選択時のツール下の枠処理
	void Dis_ItemSelectFrame(int IG_Flag) {
			// Shows only the frame for the given slot, and -1 hides all five. A value outside -1
			// to 4 matches no case and leaves the frames as they were.
			switch(IG_Flag)
			{
				case -1:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
				break;
				case 0:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = true;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
				break;
				case 1:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = true;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
				break;
				case 2:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = true;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
				break;
				case 3:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = true;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = false;
				break;
				case 4:
					ItemSelectFrame0.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame1.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame2.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame3.GetComponent<Renderer>().enabled = false;
					ItemSelectFrame4.GetComponent<Renderer>().enabled = true;
				break;
			}
	}
	
	
	//アイテム選択処理
	void Dis_ItemSelect(int IG_Flag) {
		
		
		//もし他のアイテムウィンドウ起動中にほかの同じアイテムウィンドウを選択時
		if(ItemWindow_Flag == true){
			// With the window open, a tap on a held slot that is not selected makes it the
			// selection. All slots are dimmed to alpha 0.37, while the chosen slot and the
			// enlarged slot stay at full alpha. The window stays on its current item.
			if(ItemGet_Flag[IG_Flag] != 0){
				if(ItemSelect_Flag != IG_Flag){
					//ItemGetフラグが立ってる時
					
					ItemSelect_Flag = IG_Flag;
					
					SoundManager.Instance.PlaySE(SE_ITEMSELECT);
					
					Debug.Log("アイテム拡大中の選択アイテム:" + ItemSelect_Flag);
					for (int i = 0; i < ITEM_MAX; i++) {
						ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
					}
					ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					ItemGets[ItemSelectBig_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					Dis_ItemSelectFrame(IG_Flag);
					
				}else{
					//【アイテムサウンドを起動させないようにするフラグ】
					ItemSelectBigSENot_Flag = true;
					
					// Tapping the selected slot again swaps what the window shows. Close
					// overwrites ItemSelect_Flag with the old enlarged slot, so the saved value is
					// put back before the new slot is enlarged. ItemSelectBigSENot_Flag keeps
					// Close from playing its click during the swap.
					int savedItemSelect = ItemSelect_Flag;	
					Dis_ItemWindow_Close(ItemSelectBig_Flag);
					ItemSelect_Flag = savedItemSelect;
					Dis_ItemWindowRun(IG_Flag);
					Debug.Log("別アイテム拡大" + "　ItemSelect_Flag:" + ItemSelect_Flag + "ItemSelectBig_Flag" + ItemSelectBig_Flag);
					Dis_ItemSelectFrame(ItemSelectBig_Flag);
				}
				
			}else{
				// Tapping an empty slot while the window is open just closes the window.
				Debug.Log(ItemSelect_Flag + "アイテムゲットしてないと拡大画面を引っ込める:" + ItemGet_Flag[IG_Flag] + " IG:" + IG_Flag);
				Dis_ItemWindow_Close(ItemSelectBig_Flag);
				Dis_ItemSelectFrame(ItemSelectBig_Flag);
			}
		
		}else if(ItemSelect_Flag == IG_Flag){
			// With the window closed, a tap on the already selected slot enlarges it, which takes
			// a second tap after selecting.
			Debug.Log("ろろろろ");
			//選択したグレ―の枠クリックで、アイテムウィンドウを表示するに
			Dis_ItemWindowRun(IG_Flag);
			Dis_ItemSelectFrame(IG_Flag);
		}else if(ItemGet_Flag[IG_Flag] != 0){
			//選択したグレ―以外の下ツール枠クリックで、その枠のアイテムになるに
			ItemSelect_Flag = IG_Flag;
			// With the window closed, a tap on a held slot that is not selected selects it and
			// dims the others. A tap on an empty slot that is not selected falls through every
			// branch and does nothing.
			SoundManager.Instance.PlaySE(SE_ITEMSELECT);

			Debug.Log("選択アイテム:" + ItemSelect_Flag);
			for (int i = 0; i < ITEM_MAX; i++) {
				ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
			}
			ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			Dis_ItemSelectFrame(IG_Flag);
		}
	}
	
	
	//アイテムウィンドウ出現処理
	void Dis_ItemWindowRun(int IG_Flag) {
		// The click is skipped only for the automatic enlargement right after an item pickup.
		if(FirstItemGet_Flag == false){
			//クリック音
			SoundManager.Instance.PlaySE(SE_CLICK);
		}
		
		for (int i = 0; i < ITEM_MAX; i++) {
			ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
		}
		ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		
		ItemWindow_Flag = true;
		ItemSelectBig_Flag = IG_Flag;
		// Raising the CanvasRenderer alpha shows the item-window backdrop that Start and Close set
		// to 0.
		GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(255);
		

		Debug.Log("アイテム拡大：" + ItemSelectBig_Flag);
		
		//オブジェクトの位置格納
		Old_ItemGets_Pos = ItemGets[IG_Flag].GetComponent<Transform>().position;
		//オブジェクト拡大率格納
		Old_ItemGets_Scale = ItemGets[IG_Flag].GetComponent<Transform>().localScale;
		//オブジェクト位置移動
		ItemGets[IG_Flag].GetComponent<Transform>().position = new Vector3(0f, 1f, 0f);
		// The enlarged slot is centred at (0,1,0) at unit scale, with sortingOrder 18 for drawing
		// inside the window.
		ItemGets[IG_Flag].GetComponent<Transform>().localScale = new Vector3(1f, 1f, 1f);
		ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 18;
		
		// The frames are hidden while the window is open. Close shows the enlarged slot's frame
		// again.
		Dis_ItemSelectFrame(-1);
	}
	
	//アイテムウィンドウ引っ込める処理
	void Dis_ItemWindow_Close(int IG_Flag) {
		// IG_Flag must be the slot that Dis_ItemWindowRun enlarged, because the stored position
		// and scale belong to that slot.
		ItemWindow_Flag = false;
		
		Dis_ItemSelectFrame(ItemSelectBig_Flag);
		
				// After closing, the selection always matches the slot that was enlarged. Example:
				// the window showed slot 2 and slot 3 was picked inside it; tapping outside
				// restores slot 2 as the selection.
				if(ItemSelect_Flag != ItemSelectBig_Flag){
					ItemSelect_Flag = ItemSelectBig_Flag;
				}
		
		//クリック音
		if(ItemSelectBigSENot_Flag == false){
			SoundManager.Instance.PlaySE(SE_CLICK);
		}
		// The suppression flag is one-shot. It is cleared here so that the next ordinary close
		// clicks again.
		ItemSelectBigSENot_Flag = false;
		
		ItemSelectBig_Flag = -1;
		GameObject.Find("ItemWindow").GetComponent<CanvasRenderer>().SetAlpha(0);
		
		//オブジェクト位置復元
		ItemGets[IG_Flag].GetComponent<Transform>().position = Old_ItemGets_Pos;
		//オブジェクト拡大率復元
		ItemGets[IG_Flag].GetComponent<Transform>().localScale = Old_ItemGets_Scale;
		// Sets the slot's sortingOrder to 40 whatever it was before enlargement. It then dims all
		// slots except this one, which stays at full alpha.
		ItemGets[IG_Flag].GetComponent<Renderer>().sortingOrder = 40;
		for (int i = 0; i < ITEM_MAX; i++) {	
				ItemGets[i].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.37f);
		}
		ItemGets[IG_Flag].GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		Debug.Log("アイテム拡大を引っ込める処理実行");


	}
	
}
