using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the player, as the start command does, each test from a fresh start
/// with its own prefs file. A script exception fails the test.
/// </summary>
public abstract class PlayTest : IDisposable
{
	protected readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	int logMark;

	protected void Start(string language = "English", string platform = "LinuxPlayer", string screen = "640x960")
	{
		Engine.Output = null;
		Player.Start(language, platform, screen, Prefs);
		UnityEngine.Random.InitState(7);
	}

	protected void Play(params string[] lines)
	{
		logMark = Engine.Log.Count;
		foreach (string line in lines) Player.Execute(line);
	}

	/// <summary>What was logged by the last Play.</summary>
	protected List<string> Said { get { return Engine.Log.Skip(logMark).ToList(); } }

	protected static GameObject Obj(string name) { return Engine.AllObjects.First(o => o.name == name); }
	protected static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
	protected static bool Shown(string name) { return Obj(name).activeInHierarchy && Get<Renderer>(name).enabled; }
	protected static AnalyticsManager Counts { get { return AnalyticsManager.Instance; } }
	protected static int Ads { get { return GoogleMobileAds.Api.InterstitialAd.Shown.Count; } }
	protected static string LastURL { get { return Application.OpenedURLs.LastOrDefault(); } }

	/// <summary>From the title into the room, the opening tapped away.</summary>
	protected void NewGame()
	{
		Play("click UI StartOptions.StartButtonClicked", "wait 2", "tap Opening_jp");
	}

	/// <summary>The last roll that the game logged in <paramref name="said"/>.</summary>
	protected static int Roll(List<string> said)
	{
		return int.Parse(said.Last(l => l.StartsWith("Rand:")).Substring(5));
	}

	protected static string[] Taps(string name, int times) { return Enumerable.Repeat("tap " + name, times).ToArray(); }

	// The room's solution, step by step; each starts and ends where its comment says.
	protected static readonly string[] DriverAndCheese = ["tap move_view_6", "tap 06_zoom4_2_DriverNot", "tap BottomScreen", "tap 06_zoom4_2_CheeseNot", "tap BottomScreen"]; // view 0 to 6
	protected static readonly string[] Plate = ["tap move_view_8", "tap itemget0", "tap 08_zoom6_2", "tap Return_view_8"]; // view 6
	protected static readonly string[] Box2 = ["tap move_view_7", .. Taps("07_Number_0", 7), .. Taps("07_Number_1", 4), .. Taps("07_Number_2", 5), .. Taps("07_Number_3", 6), "wait 1", "tap BottomScreen", "tap Return_view_6"]; // view 6 to 0
	protected static readonly string[] Box1 = ["tap move_view_2", "tap move_view_3", .. Taps("03_Number_0", 2), "tap 03_Number_1", .. Taps("03_Number_3", 5), "wait 1", "tap BottomScreen"]; // view 0 to 2
	protected static readonly string[] Box3 = ["tap move_view_5", "tap 05_Number_0", .. Taps("05_Number_1", 4), .. Taps("05_Number_2", 5), .. Taps("05_Number_3", 8), "wait 1", "tap BottomScreen", "tap Return_view_2"]; // view 2 to 0
	protected static readonly string[] Plates = ["tap RBtn_view_0",
		"tap move_view_19", "tap itemget4", "tap 19_Cheese_Col", "tap Return_view_19", "tap move_view_20", "tap itemget3", "tap 20_Cheese_Col", "tap Return_view_20",
		"tap move_view_21", "tap itemget2", "tap 21_Cheese_Col", "tap Return_view_21", "tap move_view_22", "tap itemget1", "tap 22_Cheese_Col", "wait 1", "tap Return_view_22", "tap LBtn_view_1"]; // view 0
	protected static readonly string[] Statue = ["tap move_view_18", "tap 18_zoom16_3", "wait 8"]; // view 0 to the Ending

	/// <summary>From the title through the whole room into the Ending scene.</summary>
	protected void PlayToEnding()
	{
		NewGame();
		Play([.. DriverAndCheese, .. Plate, .. Box2, .. Box1, .. Box3, .. Plates, .. Statue]);
	}

	public void Dispose()
	{
		File.Delete(Prefs);
		Assert.Empty(Engine.Errors);
	}
}
