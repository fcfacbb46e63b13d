/*
 * Checks the Title scene: language-specific words, the banner and caution shown only in Japanese,
 * the dimmed or bright Load Game entry, new and loaded games, options, share, other apps, the
 * logo, ads on the desktop and after the background, and quitting. Calling Start a second time
 * reuses the test's prefs file, which is how a save made in one run is loaded in the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Title scene.</summary>
public class TitleTests : PlayTest
{

	[Theory]
	[InlineData("Japanese", "_JA", true)]
	[InlineData("Korean", "_KR", false)]
	[InlineData("Chinese", "_zh_CN", false)]
	[InlineData("ChineseTraditional", "_zh_TW", false)]
	[InlineData("French", "", false)]
	public void TitleOpensInTheSystemLanguage(string language, string suffix, bool japanese)
	{
		Start(language);
		Play("wait 0.1");
		// Exactly one of the five title variants may be shown, and a language without its own
		// variant, such as French, gets the unsuffixed one.
		Assert.Equal(new[] { "Word_Title" + suffix }, new[] { "", "_JA", "_KR", "_zh_CN", "_zh_TW" }.Select(s => "Word_Title" + s).Where(Shown));
		Assert.True(Shown("Word_EscapeGame" + suffix));
		// The banner and the caution's renderer are on only for Japanese. By 0.1 seconds the
		// caution and loading objects are inactive and loading has ended.
		Assert.Equal(japanese, Obj("NendAdBanner").activeSelf);
		Assert.Equal(japanese, Get<Renderer>("PlayingCaution").enabled);
		Assert.False(Obj("NowLoading").activeSelf);
		Assert.False(Obj("PlayingCaution").activeSelf);
		Assert.True(Get<Title>("TitleManager").NowLoading_EndFlag);
		// With no save, Load Game is dimmed to alpha 0.25.
		Assert.Equal(0.25f, Get<SpriteRenderer>("Word_LoadGame").color.a);
		Assert.Single(Engine.AllObjects, o => o.name == "AdMobManager(Clone)");
		Assert.Equal(1, Counts.AnTitle_Init);
		Assert.Contains("[Sound] play bgm_title at volume 1.00", Engine.Log);
	}

	[Fact]
	public void SavedGameBrightensLoadAndSetsTheMusicVolume()
	{
		Start();
		NewGame();
		Play("click UI SetAudioLevels.SetMusicLevel 0.4", "click UI Pause.DoPause", "click UI Pause.OptionsSave");
		// The second Start reads the save written in the first, so Load Game is at full alpha and
		// the title music plays at the saved 0.4.
		Start();
		Assert.Equal(1f, Get<SpriteRenderer>("Word_LoadGame").color.a);
		Assert.Contains("[Sound] play bgm_title at volume 0.40", Engine.Log);
	}

	[Fact]
	public void NewGameFadesAndLoadsHalfwayThrough()
	{
		Start();
		Play("click UI StartOptions.StartButtonClicked");
		Assert.True(Shown("select_NewGame"));
		Assert.True(Get<Animator>("Puts_Word_GameStarts").enabled);
		Assert.Contains("fade", Get<Animator>("FadeImage").Triggers);
		Assert.Contains("[Sound] se_title_3 at volume 1.00", Said);
		Assert.Equal(1, Counts.AnTitle_NewGame);
		// A second click during the fade adds no MenuPanel trigger. The scene changes to GameMain
		// between 0.4 and 0.6 seconds after the first click.
		Play("wait 0.2", "click UI StartOptions.StartButtonClicked", "wait 0.2");
		Assert.Empty(Get<Animator>("MenuPanel").Triggers);
		Assert.Equal("Title", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal("GameMain", Application.loadedLevelName);
	}

	[Fact]
	public void LoadGameRestoresTheSave()
	{
		Start();
		// Without a save, Load Game does nothing and is not counted.
		Play("click UI StartOptions.LoadGame", "wait 1");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal(0, Counts.AnTitle_LoadGame);

		NewGame();
		Play([.. DriverAndCheese, "click UI SetAudioLevels.SetMusicLevel 0.4", "click UI SetAudioLevels.SetSfxLevel 0.2", .. Plate]);
		Start();
		// The second Load Game click adds no trigger. The loaded game restores both volumes, the
		// driver and cheese slots and the placed plate, but not Box1's item.
		Play("click UI StartOptions.LoadGame", "wait 0.2", "click UI StartOptions.LoadGame", "wait 0.8", "wait 0.1");
		Assert.Empty(Get<Animator>("MenuPanel").Triggers);
		Assert.Equal("GameMain", Application.loadedLevelName);
		Assert.True(Get<GameMain>("GameMain").DateLoad_Flag);
		Assert.Equal(0.4f, SoundManager.Instance.volume.BGM, 3);
		Assert.Equal(0.2f, SoundManager.Instance.volume.SE, 3);
		Assert.True(Shown("itemget0"));
		Assert.True(Shown("itemget3"));
		Assert.False(Shown("itemget2"));
		Assert.True(Get<Renderer>("08_zoom6_2").enabled);
	}

	[Fact]
	public void LoadAfterThePlatesTakesTheCheeseBack()
	{
		Start();
		NewGame();
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, .. Plates]);
		Start();
		// A save made after the plates loads with the cheeses on the plates and slots 1–4 empty,
		// while the cleared plate stays shown.
		Play("click UI StartOptions.LoadGame", "wait 1", "wait 0.1");
		Assert.True(Shown("itemget0"));
		foreach (int item in new[] { 1, 2, 3, 4 }) Assert.False(Shown("itemget" + item));
		Assert.True(Get<Renderer>("19_Cheese_1").enabled);
		Assert.True(Get<Renderer>("22_zoom20_2_BClear").enabled);
	}

	[Fact]
	public void OptionsShowTheStoredVolumes()
	{
		Start();
		// A level set before the panel opens shows on its slider, while the SFX slider keeps its
		// default of 1.
		Play("click UI SetAudioLevels.SetMusicLevel 0.3", "click UI ShowPanels.ShowOptionsPanel", "wait 0.1");
		Assert.True(Obj("OptionsPanel").activeSelf);
		Assert.True(Obj("OptionsTint").activeSelf);
		Assert.Equal(0.3f, Get<Slider>("MusicVolSliderOptions").value, 3);
		Assert.Equal(1f, Get<Slider>("SfxVolSliderOptions").value, 3);
		Play("click UI ShowPanels.HideOptionsPanel");
		Assert.False(Obj("OptionsPanel").activeSelf);
		Assert.False(Obj("OptionsTint").activeSelf);
	}

	[Fact]
	public void ShareFromTheTitle()
	{
		Start();
		Play("click UI ShowPanels.Share");
		Assert.True(Shown("select_Share"));
		// Share opens a tweet-intent URL and counts AnTitle_Share. The Share highlight is still
		// shown at 1.9 seconds and gone by 2.1 seconds.
		Assert.StartsWith("https://twitter.com/intent/tweet?text=%20%23-%20itms-apps%3A%2F%2F", LastURL);
		Assert.Equal(1, Counts.AnTitle_Share);
		Play("wait 1.9");
		Assert.True(Shown("select_Share"));
		Play("wait 0.2");
		Assert.False(Shown("select_Share"));
	}

	[Fact]
	public void OtherAppsAndLogo()
	{
		Start(platform: "Android");
		int ads = Ads;
		// On Android the first Other Apps press shows one interstitial. A press 10 seconds later
		// adds none, and AnTitle_OtherApp_Ads stays at 1.
		Play("click TitleManager Title.OtherApp");
		Assert.Equal(ads + 1, Ads);
		Assert.True(Shown("select_Other"));
		Play("wait 10", "click TitleManager Title.OtherApp");
		Assert.Equal(ads + 1, Ads);
		Assert.Equal(1, Counts.AnTitle_OtherApp_Ads);
		Play("click TitleManager Title.CaldatixLogo");
		Assert.Equal(Get<StartOptions>("UI").Title_CaldatixLogo_AURL, LastURL);
	}

	[Theory]
	[InlineData("Japanese", "https://itunes.apple.com/jp/")]
	[InlineData("English", "https://itunes.apple.com/us/")]
	public void LogoOnIPhoneOpensTheStoreOfTheLanguage(string language, string store)
	{
		// On iPhone the logo opens the App Store region that matches the language.
		Start(language, "IPhonePlayer");
		Play("click TitleManager Title.CaldatixLogo");
		Assert.StartsWith(store, LastURL);
	}

	[Fact]
	public void DesktopShowsNoInterstitial()
	{
		// The desktop player shows no interstitial but still logs the line that marks when one
		// would be shown.
		Start();
		Play("click TitleManager Title.OtherApp");
		Assert.Equal(0, Ads);
		Assert.Contains("インタースティシャル広告実行タイミング", Said);
	}

	[Fact]
	public void BackFromTheBackgroundRollsAnInterstitial()
	{
		Start(platform: "Android");
		// The first trip to the background only counts AnTitle_BackGo. Over 20 round trips, each
		// roll of 1 adds one ad and one AnTitle_BackRetrun, and wins must fall within 1–19, so
		// both outcomes occur.
		Play("background");
		Assert.Equal(1, Counts.AnTitle_BackGo);
		int wins = 0, tries = 0, before = Ads;
		for (; tries < 20; tries++)
		{
			Play("background", "foreground");
			if (Roll(Said) == 1) wins++;
			Assert.Equal(before + wins, Ads);
			Assert.Equal(wins, Counts.AnTitle_BackRetrun);
		}
		Assert.InRange(wins, 1, tries - 1);

		// In GameMain a return from the background counts AnGameMain_BackRetrun, and a roll of 1
		// shows one ad.
		NewGame();
		int ads = Ads;
		Play("background", "foreground");
		Assert.Equal(1, Counts.AnGameMain_BackRetrun);
		Assert.Equal(Roll(Said) == 1 ? ads + 1 : ads, Ads);
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Start();
		// Execute returns false for the quit command, and the engine records that a quit was
		// requested.
		Assert.False(Player.Execute("click UI QuitApplication.Quit"));
		Assert.True(Engine.QuitRequested);
	}
}
