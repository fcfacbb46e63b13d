/*
 * Plays the whole room through to the Ending scene and checks what that scene shows and does, plus
 * behaviour shared by every scene: the letterboxed camera, the flash fade and a single event
 * system. Each test starts fresh through Start, feeds command lines to Play, and then reads object
 * state, logged lines, the last opened URL, the interstitial count and the analytics counters. The
 * return from the background depends on the game's logged roll, so that test reads the roll from
 * the log instead of fixing one outcome.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The Ending scene and the parts shared by every scene.</summary>
public class EndingTests : PlayTest
{
	[Theory]
	[InlineData("Japanese", "Word_SuccessfulEscape_JA_CN", "ending_jp", "ending_us")]
	[InlineData("Korean", "Word_SuccessfulEscape_KR", "ending_us", "ending_jp")]
	public void EndingOpensInTheSystemLanguage(string language, string words, string shown, string hidden)
	{
		Start(language);
		PlayToEnding();
		Assert.Equal("Ending", Application.loadedLevelName);
		Assert.True(Shown(words));
		// Exactly one of the Word_SuccessfulEscape variants may be visible, so the language check
		// also fails if a second variant is left showing.
		Assert.Single(Engine.AllObjects, o => o.name.StartsWith("Word_SuccessfulEscape") && Shown(o.name));
		Assert.True(Shown(shown));
		// The image for the other language must be inactive as an object, not merely have its
		// renderer turned off.
		Assert.False(Obj(hidden).activeSelf);
		// ending2_jp keeps its renderer off in both languages.
		Assert.False(Get<Renderer>("ending2_jp").enabled);
		Assert.True(Obj("ReviewAsk").activeSelf);
	}

	[Fact]
	public void ReviewPromptComes25SecondsIn()
	{
		Start();
		NewGame();
		// This is the full solution with the Statue step's 8-second wait cut to 4.4 seconds, which
		// is just past the load of the Ending. The next waits show that the prompt is still hidden
		// 6.8 seconds after the statue tap and shown by 7.0 seconds.
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, .. Plates, "tap move_view_18", "tap 18_zoom16_3", "wait 4.4"]);
		Assert.Equal("Ending", Application.loadedLevelName);
		Play("wait 2.4");
		Assert.False(Obj("ReviewAsk").activeSelf);
		Play("wait 0.2");
		Assert.True(Obj("ReviewAsk").activeSelf);
	}

	[Fact]
	public void EndingTaps()
	{
		Start(platform: "Android");
		PlayToEnding();
		StartOptions options = Get<StartOptions>("UI");
		// The review prompt is closed with its No button before the scene's own buttons are
		// tapped.
		Play("click UI ReviewAsk.ReviewAskButtonNo", "tap ApplyCheck");
		Assert.Equal(options.Ending_ApplyCheck_AURL, LastURL);
		int ads = Ads;
		Play("tap OtherApp");
		// OtherApp does not add to the interstitial count here; it only raises AnEnding_UnityAds
		// once.
		Assert.Equal(ads, Ads);
		Assert.Equal(1, Counts.AnEnding_UnityAds);
		Play("tap Share");
		// Share opens a tweet-intent URL, and the message in its text parameter is URL-encoded.
		Assert.StartsWith("https://twitter.com/intent/tweet?text=-%20Successful%20escape", LastURL);
		// The 0.1-second wait lets the scene load finish before the scene name is read.
		Play("tap ToTitle", "wait 0.1");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal(1, Counts.AnEnding_ToTitle);
	}

	[Fact]
	public void ReviewYesOfTheEndingOnIPhone()
	{
		Start(platform: "IPhonePlayer");
		PlayToEnding();
		// On iPhone the Yes button calls the ending's own handler on the UnityAdsExample
		// component, and that handler opens the iPhone review URL.
		Play("click ReviewAsk UnityAdsExample.ReviewAskButtonYes_EDVer");
		Assert.Equal(Get<StartOptions>("UI").Review_iURL, LastURL);
		Assert.Equal(1, Counts.Review_Yes);
	}

	[Fact]
	public void EndingBackFromTheBackground()
	{
		Start(platform: "IPhonePlayer");
		PlayToEnding();
		int ads = Ads;
		Play("background", "foreground");
		Assert.Equal(1, Counts.AnEnding_BackGo);
		// The return from the background logs a roll. A roll of 1 adds one interstitial and one
		// AnEnding_BackRetrun count, and any other roll adds neither, while AnEnding_BackGo counts
		// the return in either case.
		bool won = Said.Last(l => l.StartsWith("Rand:")) == "Rand:1";
		Assert.Equal(won ? ads + 1 : ads, Ads);
		Assert.Equal(won ? 1 : 0, Counts.AnEnding_BackRetrun);
	}

	/// <summary>
	/// The expected rects keep a 640x960 (2:3) view. A 1080x1920 screen is narrower: its height
	/// fraction is 1080·1.5/1920 = 0.8438, leaving bars of 0.0781 above and below. A 1536x2048
	/// screen is wider: its width fraction is 2048/1.5/1536 = 0.8889, leaving 0.0556 on each side.
	/// </summary>
	[Theory]
	[InlineData("1080x1920", 0f, 0.0781f, 1f, 0.8438f)]
	[InlineData("1536x2048", 0.0556f, 0f, 0.8889f, 1f)]
	public void EachSceneLetterboxes640x960(string screen, float x, float y, float width, float height)
	{
		Start(screen: screen);
		// The same check runs on the Title and then on the Ending, so both scenes must apply the
		// letterbox.
		void Check()
		{
			Rect rect = Camera.main.rect;
			// An orthographic size of 4.8 makes the view 9.6 world units tall, whatever the screen
			// size.
			Assert.Equal(4.8f, Camera.main.orthographicSize, 3);
			Assert.Equal(x, rect.x, 3);
			Assert.Equal(y, rect.y, 3);
			Assert.Equal(width, rect.width, 3);
			Assert.Equal(height, rect.height, 3);
		}
		Check();
		PlayToEnding();
		Check();
	}

	[Fact]
	public void GameMainLetterboxesToo()
	{
		Start(screen: "1080x1920");
		NewGame();
		// The y offset is rounded to four places, so 0.078125 compares equal to 0.0781.
		Assert.Equal(0.0781f, (float)System.Math.Round(Camera.main.rect.y, 4));
		Play("tap move_view_6");
		// Taps inside the letterboxed viewport must still land on the right object, leaving
		// exactly one view active.
		Assert.Equal("view_6", Engine.AllObjects.Single(o => o.name.StartsWith("view_") && o.activeSelf).name);
	}

	[Fact]
	public void FlashFadesInHalfASecond()
	{
		Start();
		NewGame();
		// The flash is a single full 640x960 GUI draw that starts at alpha 0.96. By 0.3 seconds it
		// has faded into 0.3–0.4, and by 0.6 seconds it is gone and its Flash object is destroyed.
		Play("click Main Camera ClashCamera.Flash");
		var draw = GUI.draws.Single();
		Assert.Equal(new Rect(0, 0, 640, 960), draw.area);
		Assert.Equal(0.96f, draw.color.a, 3);
		Play("wait 0.3");
		Assert.InRange(GUI.draws.Single().color.a, 0.3f, 0.4f);
		Play("wait 0.3");
		Assert.Empty(GUI.draws);
		Assert.Null(GameObject.Find("Flash"));
	}

	[Fact]
	public void ALoadedSceneGetsAnEventSystem()
	{
		Start();
		// The Title has exactly one EventSystem, and the GameMain load still leaves exactly one,
		// with a forced-active standalone input module and a touch input module.
		Assert.Single(Engine.AllObjects, o => o.GetComponent<EventSystem>() != null);
		NewGame();
		GameObject events = Engine.AllObjects.Single(o => o.GetComponent<EventSystem>() != null);
		Assert.True(events.GetComponent<StandaloneInputModule>().forceModuleActive);
		Assert.NotNull(events.GetComponent<TouchInputModule>());
	}
}
