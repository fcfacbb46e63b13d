/*
 * Plays the GameMain room: the opening, moving between views, zones locked by progress, picking up
 * and selecting items, the three code boxes, the cheese plates and the statue into the Ending,
 * then saving, pausing, hints, volumes, ads and the review prompt. The solution steps from
 * PlayTest only work in the order DriverAndCheese, Plate, Box2, Box1, Box3, Plates, Statue,
 * because each starts where the previous one ends and needs what it unlocked. Tests cut those
 * steps short, swap taps, or add their own taps to reach a single state. Several tests read the
 * logged random roll, so the pause-save outcome is checked against whatever the roll was.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The GameMain scene.</summary>
public class GameMainTests : PlayTest
{
	static string View()
	{
		// Single throws unless exactly one view_ object is active, so every call also checks that
		// only one view is shown.
		return Engine.AllObjects.Single(o => o.name.StartsWith("view_") && o.activeSelf).name;
	}

	[Fact]
	public void TapOnTheOpeningStartsPlay()
	{
		Start();
		// The start button is followed by a 2-second wait for GameMain, with the opening left up.
		// While the opening is active, move taps are ignored and the view stays view_0.
		Play("click UI StartOptions.StartButtonClicked", "wait 2");
		Assert.True(Obj("Opening").activeSelf);
		Play("tap move_view_6");
		Assert.Equal("view_0", View());
		Play("tap Opening_us");
		Assert.False(Obj("Opening").activeSelf);
		Play("tap move_view_6");
		Assert.Equal("view_6", View());
	}

	[Fact]
	public void NinetySecondsIdleAfterTheOpeningShowAnInterstitial()
	{
		Start(platform: "Android");
		NewGame();
		int ads = Ads;
		// The tap between the two 60-second waits restarts the idle time, so no ad has appeared
		// after 120 seconds. Waiting 31 more seconds puts 91 seconds after the tap and shows one
		// interstitial, counted once in AnAdmob_NotInput.
		Play("wait 60", "tap move_view_6", "wait 60");
		Assert.Equal(ads, Ads);
		Play("wait 31");
		Assert.Equal(ads + 1, Ads);
		Assert.Equal(1, Counts.AnAdmob_NotInput);
	}

	[Fact]
	public void WallsZoomAndReturn()
	{
		Start();
		NewGame();
		Play("tap LBtn_view_0");
		Assert.Equal("view_1", View());
		// Return goes back to the view that was zoomed from: view_3 returns to view_2, and view_2
		// returns to view_0.
		Play("tap RBtn_view_1", "tap move_view_2", "tap move_view_3");
		Assert.Equal("view_3", View());
		Play("tap Return_view_3");
		Assert.Equal("view_2", View());
		Play("tap Return_view_2");
		Assert.Equal("view_0", View());
	}

	[Fact]
	public void ZonesClosedByProgress()
	{
		Start();
		NewGame();
		// view_10 stays closed until the driver, the plate and Box2 are done.
		Play("tap move_view_10");
		Assert.Equal("view_0", View());
		Play([.. DriverAndCheese, .. Plate, .. Box2, "tap move_view_10"]);
		Assert.Equal("view_10", View());
		// Once Box2 is solved, view_7 cannot be entered from view_6; once Box1 is solved, view_3
		// cannot be entered from view_2.
		Play("tap Return_view_10", "tap move_view_6", "tap move_view_7");
		Assert.Equal("view_6", View());
		Play(["tap Return_view_6", .. Box1, "tap move_view_3"]);
		Assert.Equal("view_2", View());
	}

	[Fact]
	public void ItemsPickSelectEnlargeClose()
	{
		Start();
		NewGame();
		// Picking up the driver fills slot 0 with the item0 sprite, raises ItemWindow to alpha 255
		// and lifts itemget0 to y 1.
		Play("tap move_view_6", "tap 06_zoom4_2_DriverNot");
		Assert.True(Shown("itemget0"));
		Assert.Equal("item0", Get<SpriteRenderer>("itemget0").sprite.name);
		Assert.Equal(255f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
		Assert.Equal(1f, Obj("itemget0").transform.position.y);
		// Tapping BottomScreen closes the window and returns the item to its slot at y −4.2.
		Play("tap BottomScreen");
		Assert.Equal(0f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
		Assert.Equal(-4.2f, Obj("itemget0").transform.position.y, 3);
		// The cheese goes into slot 3. Tapping slot 0 selects it: its frame is shown and the other
		// items dim to alpha 0.37.
		Play("tap 06_zoom4_2_CheeseNot", "tap BottomScreen", "tap itemget0");
		Assert.True(Shown("ItemSelectFrame0"));
		Assert.False(Shown("ItemSelectFrame3"));
		Assert.Equal(1f, Get<SpriteRenderer>("itemget0").color.a);
		Assert.Equal(0.37f, Get<SpriteRenderer>("itemget3").color.a, 3);
		// A second tap on the already selected item opens the enlarged window again.
		Play("tap itemget0");
		Assert.Equal(255f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
		Play("tap BottomScreen");
		Assert.Equal(0f, Get<CanvasRenderer>("ItemWindow").GetAlpha());
	}

	[Fact]
	public void Box1OpensAt2105()
	{
		Start();
		NewGame();
		// Box1 taps wheel 0 twice, wheel 1 once and wheel 3 five times, so from 0 the code reads
		// 2105. After the 1-second wait the box is open, item 2 is shown and the view has returned
		// to view_2.
		Play([.. Box1]);
		Assert.True(Get<Renderer>("02_zoom0_2_WhiteBoxOpen").enabled);
		Assert.True(Shown("itemget2"));
		Assert.Equal("view_2", View());
		Assert.Equal("digit_5", Get<SpriteRenderer>("03_Number_3").sprite.name);
	}

	[Fact]
	public void Box1WrongCodeStaysShut()
	{
		Start();
		NewGame();
		// Twelve taps leave wheel 0 on digit_2, so the digits wrap after 9. The code 2104 keeps
		// the box shut and the view stays on view_3.
		Play(["tap move_view_2", "tap move_view_3", .. Taps("03_Number_0", 12), "tap 03_Number_1", .. Taps("03_Number_3", 4), "wait 1"]);
		Assert.Equal("digit_2", Get<SpriteRenderer>("03_Number_0").sprite.name);
		Assert.False(Get<Renderer>("02_zoom0_2_WhiteBoxOpen").enabled);
		Assert.False(Shown("itemget2"));
		Assert.Equal("view_3", View());
	}

	[Fact]
	public void DriverOnThePlateOpensView10()
	{
		Start();
		NewGame();
		// Tapping the plate with nothing selected leaves it hidden. Selecting the driver first
		// places the plate, clears the base's plate marker and opens view_10.
		Play([.. DriverAndCheese, "tap move_view_8", "tap 08_zoom6_2"]);
		Assert.False(Get<Renderer>("08_zoom6_2").enabled);
		Play("tap itemget0", "tap 08_zoom6_2");
		Assert.True(Get<Renderer>("08_zoom6_2").enabled);
		Assert.True(Get<Renderer>("00_base0_2_PlateNot").enabled);
		Play("tap Return_view_8", "tap Return_view_6", "tap move_view_10");
		Assert.Equal("view_10", View());
	}

	[Fact]
	public void Box2OpensAtTheColours()
	{
		Start();
		NewGame();
		// Box2's correct taps are 7, 4, 5 and 6, which leave wheel 0 cyan. The box opens and item
		// 4 is shown.
		Play(["tap move_view_6", .. Box2]);
		Assert.True(Get<Renderer>("06_zoom4_2_WoodBoxOpen").enabled);
		Assert.True(Shown("itemget4"));
		Assert.Equal(new Color(0, 1, 1, 1), Get<SpriteRenderer>("07_Number_0").color);
	}

	[Fact]
	public void Box2WrongColoursStayShut()
	{
		Start();
		NewGame();
		// Swapping the last two counts (6 then 5) keeps the box shut and the view on view_7.
		Play(["tap move_view_6", "tap move_view_7", .. Taps("07_Number_0", 7), .. Taps("07_Number_1", 4), .. Taps("07_Number_2", 6), .. Taps("07_Number_3", 5), "wait 1"]);
		Assert.False(Get<Renderer>("06_zoom4_2_WoodBoxOpen").enabled);
		Assert.Equal("view_7", View());
		// Fifteen taps give the same colour as seven, so the colours repeat every 8 taps. The
		// sixteenth tap turns that wheel's renderer off.
		Play([.. Taps("07_Number_0", 8)]);
		Assert.Equal(new Color(0, 1, 1, 1), Get<SpriteRenderer>("07_Number_0").color);
		Play("tap 07_Number_0");
		Assert.False(Get<Renderer>("07_Number_0").enabled);
	}

	/// <summary>
	/// Box3 opens for the digits 1, 4, 5 and 8 in any order, so 8, 1, 5, 4 opens it. 2, 4, 5, 8 has
	/// the same count of digits but the wrong set, and stays shut.
	/// </summary>
	[Theory]
	[InlineData(8, 1, 5, 4, true)]
	[InlineData(2, 4, 5, 8, false)]
	public void Box3OpensFor1458InAnyOrder(int a, int b, int c, int d, bool opens)
	{
		Start();
		NewGame();
		Play(["tap move_view_2", "tap move_view_5", .. Taps("05_Number_0", a), .. Taps("05_Number_1", b), .. Taps("05_Number_2", c), .. Taps("05_Number_3", d), "wait 1"]);
		Assert.Equal(opens, Get<Renderer>("05_zoom3_2").enabled);
		Assert.Equal(opens, Shown("itemget1"));
	}

	[Fact]
	public void CheesePlatesPlaceTakeBackAndOpen()
	{
		Start();
		NewGame();
		// Selecting item 4 and tapping the first plate places that cheese and empties slot 4.
		// Tapping the plate again puts the cheese back into slot 4.
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, "tap RBtn_view_0", "tap move_view_19", "tap itemget4", "tap 19_Cheese_Col"]);
		Assert.True(Get<Renderer>("19_Cheese_1").enabled);
		Assert.Equal("itemget_empty", Get<SpriteRenderer>("itemget4").sprite.name);
		Play("tap 19_Cheese_Col");
		Assert.False(Get<Renderer>("19_Cheese_1").enabled);
		Assert.Equal("item4", Get<SpriteRenderer>("itemget4").sprite.name);
		// Returning from view_19 already leaves the view where Plates' first tap would take it, so
		// that tap is skipped. The remaining plates then clear the puzzle.
		Play(["tap BottomScreen", "tap itemget3", "tap Return_view_19", .. Plates.Skip(1)]);
		Assert.True(Get<Renderer>("19_zoom17_2_YClear0").enabled);
		Assert.True(Get<Renderer>("22_Cheese_4").enabled);
	}

	[Fact]
	public void WrongOrderOnThePlatesStaysShut()
	{
		Start();
		NewGame();
		// Items 4 and 1 are swapped through a placeholder name, so those two cheeses go to each
		// other's plates. The plates stay uncleared and the statue tap neither shows the statue
		// nor leaves GameMain.
		string[] wrong = Plates.Select(c => c.Replace("itemget4", "itemgetX").Replace("itemget1", "itemget4").Replace("itemgetX", "itemget1")).ToArray();
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, .. wrong, .. Statue]);
		Assert.False(Get<Renderer>("19_zoom17_2_YClear0").enabled);
		Assert.Equal("GameMain", Application.loadedLevelName);
		Assert.False(Get<Renderer>("18_zoom16_3").enabled);
	}

	[Fact]
	public void StatueLeadsToTheEnding()
	{
		Start();
		NewGame();
		// 1.5 seconds after the statue tap the statue is shown. Four seconds later the ending
		// music has started and the Ending scene is loaded.
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, .. Plates, "tap move_view_18", "tap 18_zoom16_3", "wait 1.5"]);
		Assert.True(Get<Renderer>("18_zoom16_3").enabled);
		Play("wait 4");
		Assert.Contains("[Sound] play bgm_ending at volume 1.00", Said);
		Assert.Equal("Ending", Application.loadedLevelName);
	}

	[Fact]
	public void EventsAndThePauseSaveSave()
	{
		Start();
		NewGame();
		// Picking up an item saves at once, setting both the item's flag and ToDataSaved_Flag in
		// the prefs.
		Play("tap move_view_6", "tap 06_zoom4_2_DriverNot");
		Assert.Equal(1, PlayerPrefs.GetInt("Prog_Item0_Flag"));
		Assert.Equal(1, PlayerPrefs.GetInt("ToDataSaved_Flag"));
		Play("click UI SetAudioLevels.SetSfxLevel 0.6", "tap icon_options", "click UI Pause.OptionsSave");
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("volume_SE"), 3);
		// Saving from the pause panel writes the SE volume and counts AnOptions_SaveAd.
		Assert.Equal(1, Counts.AnOptions_SaveAd);
	}

	/// <summary>Saves from the pause menu until a save rolls the review (0); returns the saves that rolled an interstitial.</summary>
	int SaveUntilTheReviewRolls()
	{
		Play("tap icon_options");
		int interstitials = 0;
		// Each save logs a roll. A roll of 0 brings up the review prompt and ends the loop; any
		// other roll leaves the pause panel open. After 20 saves without a 0 the loop returns 20,
		// which the callers' range checks reject.
		for (; interstitials < 20; interstitials++)
		{
			Play("click UI Pause.OptionsSave", "wait 0.1");
			if (Roll(Said) == 0) break;
			Assert.True(Obj("PausePanel").activeInHierarchy);
		}
		return interstitials;
	}

	[Fact]
	public void PauseSaveRollsAnInterstitialOrTheReview()
	{
		Start(platform: "Android");
		NewGame();
		int ads = Ads;
		int interstitials = SaveUntilTheReviewRolls();
		// At least one save before the review roll showed an interstitial. Each such save added
		// exactly one ad and one AnOptions_SaveAdAdMob count, and the review prompt replaces the
		// pause panel.
		Assert.InRange(interstitials, 1, 19);
		Assert.Equal(ads + interstitials, Ads);
		Assert.Equal(interstitials, Counts.AnOptions_SaveAdAdMob);
		Assert.True(Obj("ReviewAsk").activeSelf);
		Assert.False(Obj("PausePanel").activeInHierarchy);
	}

	[Theory]
	[InlineData("English", "GAME OPTIONS", "Hint list", "Mystery of the \nwhite box")]
	[InlineData("Japanese", "GAME OPTIONS", "ヒント一覧", "白い箱の謎")]
	[InlineData("Korean", "게임 옵션", "팁 목록", "하얀 상자의 수수께끼")]
	public void PauseInTheSystemLanguage(string language, string title, string hints, string hint1)
	{
		Start(language);
		NewGame();
		Play("tap icon_options");
		// Pausing sets timeScale to 0. The Cancel key toggles the panel off and back on, restoring
		// timeScale to 1 in between.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Obj("PausePanel").activeInHierarchy);
		Assert.Equal(title, Get<Text>("GamePausedText").text);
		Assert.Equal(hints, Get<Text>("HintText").text);
		Assert.Equal(hint1, Get<Text>("Hint01_ResumeText").text);
		Play("key Cancel");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Obj("PausePanel").activeInHierarchy);
		Play("key Cancel");
		Assert.True(Obj("PausePanel").activeInHierarchy);
	}

	[Fact]
	public void HintDialogThenAnInterstitial()
	{
		Start();
		NewGame();
		Play("tap icon_options", "click UI Pause.Hint01");
		// The hint dialog opens with no ad. Answering yes shows one interstitial even on the
		// desktop player, counted in AnHint_Ad.
		Assert.Equal("①", DialogManager.Instance.Title);
		Assert.Equal("Let's look at Hanberger.", DialogManager.Instance.Message);
		Assert.Equal(0, Ads);
		Play("answer yes");
		Assert.Equal(1, Ads);
		Assert.Equal(1, Counts.AnHint_Ad);
	}

	[Fact]
	public void MoreAppsAdvertisementAndMovieAd()
	{
		Start("Japanese", "IPhonePlayer");
		NewGame();
		int ads = Ads;
		// MovieAD counts as an interstitial. The first More Apps press adds one more, and a second
		// press 10 seconds later adds none, with AnOptions_UnityAds counted once.
		Play("tap MovieAD");
		Assert.Equal(ads + 1, Ads);
		Assert.Equal(1, Counts.AnGameMain_MovieAD);
		Play("tap icon_options", "click UI Pause.OptionsMoreApps");
		Assert.Equal(ads + 2, Ads);
		Play("click UI Pause.OptionsAdvertisement1");
		Assert.Equal(Get<StartOptions>("UI").Options_Advertisement1_iURL_JP, LastURL);
		Play("wait 10", "click UI Pause.OptionsMoreApps");
		Assert.Equal(ads + 2, Ads);
		Assert.Equal(1, Counts.AnOptions_UnityAds);
	}

	[Fact]
	public void VolumesInThePausePanel()
	{
		Start();
		NewGame();
		// The sliders write musicVol and sfxVol to the mixer and the BGM volume to SoundManager.
		// The SE volume shows in the sound that is played and logged at 0.20, and saving stores
		// volume_BGM.
		Play("tap icon_options", "click UI SetAudioLevels.SetMusicLevel 0.4", "click UI SetAudioLevels.SetSfxLevel 0.2");
		Assert.Equal(0.4f, Get<SetAudioLevels>("UI").mainMixer.Values["musicVol"], 3);
		Assert.Equal(0.2f, Get<SetAudioLevels>("UI").mainMixer.Values["sfxVol"], 3);
		Assert.Equal(0.4f, SoundManager.Instance.volume.BGM, 3);
		Assert.Contains("[Sound] se_0 at volume 0.20", Said);
		Play("click UI Pause.OptionsSave");
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("volume_BGM"), 3);
	}

	[Fact]
	public void ReviewPromptAtMostTwice()
	{
		Start(platform: "Android");
		NewGame();
		// The review prompt comes first from a save roll and keeps timeScale at 1.
		SaveUntilTheReviewRolls();
		Assert.True(Obj("ReviewAsk").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Play("click UI ReviewAsk.ReviewAskButtonNo");
		Assert.False(Obj("ReviewAsk").activeSelf);
		// After No, going back to the title shows the prompt a second time. Yes then opens the
		// review URL, and a later return to the title shows nothing, so Review_Display stays at 2.
		Play("tap icon_options", "click ReturnTitle ReturnTitle.TitleBack", "wait 0.1");
		Assert.True(Obj("ReviewAsk").activeSelf);
		Play("click UI ReviewAsk.ReviewAskButtonYes");
		Assert.Equal(Get<StartOptions>("UI").Review_AURL, LastURL);
		Assert.False(Obj("ReviewAsk").activeSelf);
		NewGame();
		Play("tap icon_options", "click ReturnTitle ReturnTitle.TitleBack", "wait 0.1");
		Assert.False(Obj("ReviewAsk").activeSelf);
		Assert.Equal(2, Counts.Review_Display);
	}

	[Fact]
	public void BackToTheTitle()
	{
		Start();
		NewGame();
		GameObject oldUI = GameObject.Find("UI");
		// Going back to the title restores timeScale to 1, removes the GameMain UI object, hides
		// the pause panel and stops the room music.
		Play("wait 2", "tap icon_options", "click ReturnTitle ReturnTitle.TitleBack");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(oldUI == null);
		Assert.False(Obj("PausePanel").activeSelf);
		Assert.Contains("[Sound] stop bgm_roommain", Said);
	}

	[Theory]
	[InlineData("Japanese", "応援する")]
	[InlineData("Korean", "응원")]
	[InlineData("ChineseTraditional", "支持")]
	[InlineData("German", "RATE IT NOW")]
	public void ReviewPromptInTheSystemLanguage(string language, string yes)
	{
		Start(language);
		// The review Yes label is chosen from the system language on the title. German gets the
		// English text, and the prompt itself starts hidden.
		Assert.Equal(yes, Get<Text>("ReviewAskButtonYesText").text);
		Assert.False(Obj("ReviewAsk").activeSelf);
	}
}
