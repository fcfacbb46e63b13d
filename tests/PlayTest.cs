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

	public void Dispose()
	{
		File.Delete(Prefs);
		Assert.Empty(Engine.Errors);
	}
}
