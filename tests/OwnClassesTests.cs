/*
 * Exercises the game's own classes directly: TouchManager's tap and flick events, SoundManager's
 * fade-out and volumes, and the managers that must stay single across scene loads. Touch sets the
 * fake mouse fields and advances exactly one frame, so each call is one frame of a press, hold or
 * release.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the game's own added classes carry, through their real code.</summary>
public class OwnClassesTests : PlayTest
{
	static void Touch(float x, float y, bool down, bool held, bool up)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.MouseDown = down;
		Input.MouseHeld = held;
		Input.MouseUp = up;
		Engine.Step();
	}

	[Fact]
	public void TouchManager_TellsATapFromAFlick()
	{
		Start();
		TouchManager touch = new GameObject("TouchManager").AddComponent<TouchManager>();
		var seen = new List<string>();
		touch.TouchStart += (s, e) => seen.Add("start");
		touch.TouchEnd += (s, e) => seen.Add("end");
		touch.FlickStart += (s, e) => seen.Add("flick");
		touch.FlickComplete += (s, e) => seen.Add("complete " + e.Direction);
		// One step lets the new TouchManager start before any touch is fed to it.
		Engine.Step();

		// A move of 4 pixels right and 2 up between press and release counts as a tap, raising
		// only start and end.
		Touch(100, 100, true, true, false);
		Touch(104, 102, false, true, false);
		Touch(104, 102, false, false, true);
		Assert.Equal(new[] { "start", "end" }, seen);

		seen.Clear();
		// A 200-pixel move upward is a flick: flick follows start, and the completion with
		// direction Up comes after end.
		Touch(100, 100, true, true, false);
		Touch(100, 300, false, true, false);
		Touch(100, 300, false, false, true);
		Assert.Equal(new[] { "start", "flick", "end", "complete Up" }, seen);
	}

	[Fact]
	public void SoundManager_FadesOutThenPlaysAtItsVolume()
	{
		Start();
		NewGame();
		SoundManager sound = SoundManager.Instance;
		AudioSource music = sound.GetComponent<AudioSource>();
		sound.volume.BGM = 0.5f;
		sound.volume.SE = 0.3f;
		Play("wait 0.1");
		Assert.Equal(0.5f, music.volume, 3);

		// Halfway through the fade the old clip still plays at 0.2–0.3, below the 0.5 BGM volume.
		// By 1.1 seconds the ending clip plays at the full 0.5.
		sound.PlayBGM_Fade((int)SoundManager.BGM_LIST.ENDING);
		Play("wait 0.5");
		Assert.Equal("bgm_roommain", music.clip.name);
		Assert.InRange(music.volume, 0.2f, 0.3f);
		Play("wait 0.6");
		Assert.Equal("bgm_ending", music.clip.name);
		Assert.Equal(0.5f, music.volume, 3);

		sound.PlaySE(3);
		Assert.Contains("[Sound] se_3 at volume 0.30", Engine.Log);
	}

	[Fact]
	public void OneOfEachKeptOverLoads()
	{
		Start();
		NewGame();
		Assert.Equal(1, Counts.AnTitle_NewGame);
		// After going back to the title and starting a new game there is still one of each
		// persistent object. The init and new-game counters reach 2, so they survive the reload.
		Play("click UI Pause.DoPause", "click ReturnTitle ReturnTitle.TitleBack", "wait 0.1", "click UI StartOptions.StartButtonClicked", "wait 2");
		foreach (string name in new[] { "AnalyticsManager", "SoundManager", "AdMobManager(Clone)", "UI" })
			Assert.Single(Engine.AllObjects, o => o.name == name);
		Assert.Equal(2, Counts.AnTitle_Init);
		Assert.Equal(2, Counts.AnTitle_NewGame);
	}
}
