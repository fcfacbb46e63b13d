// Stand-in for the game's Unity scenes (not the scenes themselves): Title, GameMain and Ending are
// built in code with the objects that the scripts look up, blank sprites and clips, a collider on
// each object that a script reacts to when tapped, and the Inspector values the scripts expect.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
	static bool registered;

	/// <summary>Registers the three scenes by build index and the AdMobManager prefab.</summary>
	public static void Register()
	{
		if (registered) return;
		registered = true;
		Engine.Scenes.Add(("Title", BuildTitle));
		Engine.Scenes.Add(("GameMain", BuildGameMain));
		Engine.Scenes.Add(("Ending", BuildEnding));
		GameObject prefab = new GameObject("AdMobManager");
		prefab.AddComponent<AdMobManager>();
		Resources.Register("Prefabs/AdMobManager", prefab);
	}

	static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		if (!active) go.SetActive(false);
		return go;
	}

	static GameObject Sprite(string name, Transform parent = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return go;
	}

	/// <summary>A sprite with a collider, placed where it can be tapped.</summary>
	static GameObject Tappable(string name, Transform parent, float x, float y, float z = 0, float width = 0.6f, float height = 0.6f)
	{
		GameObject go = Sprite(name, parent);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	static Text Label(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<Text>();
	}

	static Camera MainCamera()
	{
		GameObject go = Obj("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		return go.AddComponent<Camera>();
	}

	static AudioClip[] Clips(string prefix, int count)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(prefix + i);
		return clips;
	}

	static Sprite[] Faces(string prefix, int count)
	{
		var faces = new Sprite[count];
		for (int i = 0; i < count; i++) faces[i] = new Sprite(prefix + i);
		return faces;
	}

	/// <summary>UI: the menu, options, pause and review panels, kept over scene loads.</summary>
	static void BuildUI()
	{
		GameObject ui = Obj("UI");
		Transform t = ui.transform;
		var mixer = new AudioMixer { name = "MainMixer" };

		GameObject menu = Obj("MenuPanel", t);
		menu.AddComponent<Animator>();
		GameObject options = Obj("OptionsPanel", t, false);
		Obj("MusicVolSliderOptions", options.transform).AddComponent<Slider>();
		Obj("SfxVolSliderOptions", options.transform).AddComponent<Slider>();
		options.AddComponent<SetAudioLevels>().mainMixer = mixer;
		GameObject tint = Obj("OptionsTint", t, false);

		GameObject pause = Obj("PausePanel", t, false);
		Transform p = pause.transform;
		for (int i = 1; i <= 4; i++)
		{
			GameObject hint = Obj("Hint0" + i, p);
			Label("Hint0" + i + "_ResumeText", hint.transform);
		}
		Label("GamePausedText", p);
		GameObject music = Obj("MusicVolSlider", p);
		music.AddComponent<Slider>();
		Label("MusicVolText", music.transform);
		GameObject sfx = Obj("SfxVolSlider", p);
		sfx.AddComponent<Slider>();
		Label("SfxVolText", sfx.transform);
		Label("HintText", p);
		Label("MoreAppsText", Obj("MoreApps", p).transform);
		Label("CaldatixAppsText", Obj("Advertisement1", p).transform);
		Obj("ReturnTitle", p).AddComponent<ReturnTitle>();
		pause.AddComponent<SetAudioLevels>().mainMixer = mixer;

		GameObject fade = Obj("FadeImage", t);
		fade.AddComponent<Animator>();
		GameObject review = Obj("ReviewAsk", t);
		Label("ReviewAskText", review.transform).text = "このゲームをレビューしていただけませんか？";
		Label("ReviewAskButtonYesText", review.transform).text = "応援する";
		Label("ReviewAskButtonNoText", review.transform).text = "やめておく";
		review.AddComponent<UnityAdsExample>();
		Sprite("NendAdBanner", t).SetActive(false);

		StartOptions start = ui.AddComponent<StartOptions>();
		start.changeScenes = true;
		start.sceneToStart = 1;
		start.sceneToEnding = 2;
		start.animColorFade = fade.GetComponent<Animator>();
		start.animMenuAlpha = menu.GetComponent<Animator>();
		// In Unity, AnimationClip.length is read-only and comes from the clip's keys. Here it is
		// set directly to one second.
		start.fadeColorAnimationClip = new AnimationClip { name = "FadeOut", length = 1f };
		start.fadeAlphaAnimationClip = new AnimationClip { name = "MenuFadeOut", length = 1f };
		ShowPanels panels = ui.AddComponent<ShowPanels>();
		panels.optionsPanel = options;
		panels.optionsTint = tint;
		panels.menuPanel = menu;
		panels.pausePanel = pause;
		ui.AddComponent<Pause>();
		ui.AddComponent<ReviewAsk>();
		ui.AddComponent<SetAudioLevels>().mainMixer = mixer;
		ui.AddComponent<QuitApplication>();
		ui.AddComponent<EventSystemChecker>();
		ui.AddComponent<DontDestroy>();
	}

	static void BuildTitle()
	{
		Camera cam = MainCamera();
		BuildUI();
		GameObject events = Obj("EventSystem");
		events.AddComponent<EventSystem>();
		events.AddComponent<StandaloneInputModule>();

		Sprite("NowLoading");
		Sprite("PlayingCaution");
		Sprite("PlayingCaution2");
		foreach (string word in new[] { "Word_EscapeGame", "Word_SimpleEscapeSeries", "Word_Title" })
		{
			foreach (string suffix in new[] { "", "_JA", "_KR", "_zh_CN", "_zh_TW" }) Sprite(word + suffix);
		}
		foreach (string word in new[] { "Word_GameStart", "Word_LoadGame" })
		{
			foreach (string suffix in new[] { "", "_KR", "_zh_CN", "_zh_TW" }) Sprite(word + suffix);
		}
		Sprite("Puts_Word_GameStarts").AddComponent<Animator>().enabled = false;
		Sprite("Puts_Word_LoadGames").AddComponent<Animator>().enabled = false;
		foreach (string select in new[] { "select_NewGame", "select_LoadGame", "select_Other", "select_Share", "select_Options" })
		{
			Sprite(select);
		}

		Obj("TitleManager").AddComponent<Title>().cam = cam;
		SoundTitleManager sound = Obj("SoundTitleManager").AddComponent<SoundTitleManager>();
		sound.BGM = new[] { new AudioClip("bgm_title"), new AudioClip("bgm_title_out") };
		sound.SE = Clips("se_title_", 5);
		Obj("AnalyticsManager").AddComponent<AnalyticsManager>();
		Obj("ShareManager").AddComponent<ShareManager>();
	}

	// Where the taps of a view go: four columns, rows from the top of the room area down.
	static Vector3 Slot(int index)
	{
		return new Vector3(-2.0f + (index % 4) * 1.3f, 3.0f - (index / 4) * 1.2f, 0);
	}

	static void Place(Transform view, params string[] names)
	{
		for (int i = 0; i < names.Length; i++)
		{
			Vector3 at = Slot(i);
			Tappable(names[i], view, at.x, at.y);
		}
	}

	static void BuildGameMain()
	{
		Camera cam = MainCamera();
		cam.gameObject.AddComponent<ClashCamera>();
		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		sound.BGM = new[] { new AudioClip("bgm_roommain"), new AudioClip("bgm_ending") };
		sound.SE = Clips("se_", 31);

		GameObject opening = Obj("Opening");
		Tappable("Opening_jp", opening.transform, 0, 0, -5, 6.4f, 9.6f);
		Tappable("Opening_us", opening.transform, 0, 0, -4, 6.4f, 9.6f);

		Sprite("ADFrame");
		Tappable("MovieAD", null, -2.7f, 4.4f);
		Tappable("icon_options", null, 2.7f, 4.4f);
		Sprite("ClickEffect");
		Sprite("ReturnBtnEffect");
		Sprite("NendAdNativePanel", Obj("Canvas_Nend").transform).SetActive(false);
		Obj("ItemWindow").AddComponent<CanvasRenderer>();

		Tappable("BottomScreen", null, 0, -4.65f, -1, 6.4f, 0.3f);
		for (int i = 0; i < 5; i++)
		{
			GameObject item = Tappable("itemget" + i, null, -2.4f + i * 1.2f, -4.2f, 0, 1, 1);
			item.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			item.AddComponent<Item_Number>().sprites = new[] { new Sprite("itemget_empty"), new Sprite("item" + i) };
			Sprite("ItemSelectFrame" + i).transform.position = item.transform.position;
		}

		var views = new Transform[23];
		for (int i = 0; i < views.Length; i++) views[i] = Obj("view_" + i).transform;
		foreach (string s in new[] { "CheeseNot", "DriverNot", "RefrigeratorOpen", "WhiteBox", "WoodBox", "PlateNot" }) Sprite("00_base0_2_" + s, views[0]);
		Place(views[0], "LBtn_view_0", "RBtn_view_0", "move_view_2", "move_view_6", "move_view_10", "move_view_18");
		foreach (string s in new[] { "CheeseNot", "RefrigeratorOpen", "WhiteBoxOpen", "WoodBoxOpen" }) Sprite("01_base1_2_" + s, views[1]);
		Place(views[1], "LBtn_view_1", "RBtn_view_1", "move_view_19", "move_view_20", "move_view_21", "move_view_22");
		Sprite("02_zoom0_2_RefrigeratorOpen", views[2]);
		Sprite("02_zoom0_2_WhiteBoxOpen", views[2]);
		Place(views[2], "Return_view_2", "move_view_3", "move_view_4", "move_view_5");
		Place(views[3], "Return_view_3", "03_Number_0", "03_Number_1", "03_Number_2", "03_Number_3");
		Sprite("05_zoom3_2", views[5]);
		Place(views[5], "Return_view_5", "05_Number_0", "05_Number_1", "05_Number_2", "05_Number_3");
		for (int i = 0; i < 4; i++)
		{
			GameObject.Find("03_Number_" + i).AddComponent<Roll_Number>().sprites = Faces("digit_", 10);
			GameObject.Find("05_Number_" + i).AddComponent<Roll_Number>().sprites = Faces("dial_", 12);
		}
		Sprite("06_zoom4_2_WoodBoxOpen", views[6]);
		Sprite("06_zoom4_2_PlateNot", views[6]);
		Place(views[6], "Return_view_6", "06_zoom4_2_DriverNot", "06_zoom4_2_CheeseNot", "move_view_7", "move_view_8");
		Place(views[7], "Return_view_7", "07_Number_0", "07_Number_1", "07_Number_2", "07_Number_3");
		Place(views[8], "Return_view_8", "08_zoom6_2");
		Place(views[10], "Return_view_10", "move_view_9", "move_view_11", "move_view_12");
		Place(views[18], "Return_view_18", "18_zoom16_3", "move_view_13", "move_view_14", "move_view_15", "move_view_16", "move_view_17");
		foreach (int n in new[] { 4, 9, 11, 12, 13, 14, 15, 16, 17 }) Place(views[n], "Return_view_" + n);
		string[] clears = { "19_zoom17_2_YClear0", "20_zoom18_2_RClear", "21_zoom19_2_PClear", "22_zoom20_2_BClear" };
		for (int n = 19; n <= 22; n++)
		{
			Sprite(clears[n - 19], views[n]);
			for (int c = 1; c <= 4; c++) Sprite(n + "_Cheese_" + c, views[n]);
			Place(views[n], "Return_view_" + n, n + "_Cheese_Col");
		}
		Sprite("19_zoom17_2_YClear1", views[19]);

		Obj("GameMain").AddComponent<GameMain>().cam = cam;
	}

	static void BuildEnding()
	{
		Camera cam = MainCamera();
		Obj("TouchManager").AddComponent<TouchManager>();
		Obj("ShareManager").AddComponent<ShareManager>();
		foreach (string word in new[] { "Word_SuccessfulEscape", "Word_SuccessfulEscape_JA_CN", "Word_SuccessfulEscape_KR", "Word_SuccessfulEscape_zh_TW",
			"Word_Congratulations", "Word_Congratulations_KR", "Word_Congratulations_zh",
			"Word_ThankYou", "Word_ThankYou_KR", "Word_ThankYou_zh_CN", "Word_ThankYou_zh_TW",
			"ending_jp", "ending_us", "ending2_jp", "ending2_us" })
		{
			Sprite(word);
		}
		Tappable("ApplyCheck", null, -1.6f, -2.4f);
		Tappable("OtherApp", null, 0, -2.4f);
		Tappable("Share", null, 1.6f, -2.4f);
		Tappable("ToTitle", null, 0, -3.6f).AddComponent<ReturnTitle>();
		Obj("Ending").AddComponent<Ending>().cam = cam;
	}
}
