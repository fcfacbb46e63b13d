// The start: a console player that does the host's part for the game's scripts. It loads scene 0,
// then reads one command a line (tap, click, key, wait, background, foreground, answer, show, quit)
// and prints what the game logs and what each stand-in does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	public static int Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		string language = "English", platform = "LinuxPlayer", screen = "640x960", prefs = "playerprefs.txt";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--language": language = args[i + 1]; break;
				case "--platform": platform = args[i + 1]; break;
				case "--screen": screen = args[i + 1]; break;
				case "--prefs": prefs = args[i + 1]; break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		Start(language, platform, screen, prefs);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Execute(line)) return 0;
		}
		Execute("quit");
		return 0;
	}

	/// <summary>A fresh start: settings applied, the server stand-in up, scene 0 loaded and its first frame run.</summary>
	public static void Start(string language = "English", string platform = "LinuxPlayer", string screen = "640x960", string prefs = "playerprefs.txt")
	{
		Scenes.Register();
		PlayerPrefs.FilePath = prefs;
		Engine.Reset();
		DialogManager.Instance.Reset();
		GoogleMobileAds.Api.InterstitialAd.Shown.Clear();
		// In Unity, systemLanguage, platform and Screen's width and height are read-only, and a
		// bad value here throws from Enum.Parse or int.Parse.
		Application.systemLanguage = Enum.Parse<SystemLanguage>(language);
		Application.platform = Enum.Parse<RuntimePlatform>(platform);
		string[] size = screen.Split('x');
		Screen.width = int.Parse(size[0]);
		Screen.height = int.Parse(size[1]);
		WWW.HostMap["game-server.example"] = GameServer.Start();
		Engine.LoadNow(0);
		Engine.Step();
	}

	/// <summary>Runs one command; false once the game has ended.</summary>
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "tap": Tap(rest); break;
			case "click": Click(words.Skip(1).ToArray()); break;
			case "key":
				Input.ButtonsDown.Add(rest);
				Engine.Step();
				break;
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Say("wait takes seconds, e.g. wait 1.5");
				int frames = (int)Math.Round(seconds / Engine.FrameStep);
				for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Step();
				break;
			case "background": Engine.Step(() => Engine.Broadcast("OnApplicationPause", true)); break;
			case "foreground": Engine.Step(() => Engine.Broadcast("OnApplicationPause", false)); break;
			case "answer":
				if (!DialogManager.Instance.IsOpen) Say("no dialog is open");
				else Engine.Step(() => DialogManager.Instance.Answer(rest == "yes"));
				break;
			case "show": Show(rest); break;
			case "quit": Application.Quit(); break;
			default: Say("unknown command: " + words[0]); break;
		}
		return !Engine.QuitRequested;
	}

	static void Say(string text) { Engine.Print("> " + text); }

	/// <summary>Touches the screen where the object's collider shows: down one frame, up the next.</summary>
	static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		BoxCollider2D box = target == null ? null : target.GetComponent<BoxCollider2D>();
		if (box == null || !box.enabled)
		{
			Say("nothing to tap named " + name);
			return;
		}
		Vector3 p = target.transform.position;
		Vector3 at = Camera.main.WorldToScreenPoint(new Vector3(p.x + box.offset.x, p.y + box.offset.y, p.z));
		// In Unity, Input.mousePosition is read-only. Here the press and the release are written
		// for two separate frames at the collider's centre, so the touch never moves.
		Input.mousePosition = at;
		Input.MouseDown = Input.MouseHeld = true;
		Engine.Step();
		Input.mousePosition = at;
		Input.MouseUp = true;
		Engine.Step();
	}

	/// <summary>What a uGUI button or slider does: calls the public method of a component of an active object.</summary>
	static void Click(string[] words)
	{
		int m = Array.FindIndex(words, w => w.Contains('.'));
		GameObject target = m > 0 ? GameObject.Find(string.Join(" ", words.Take(m))) : null;
		if (target == null)
		{
			Say("no active object to click: " + string.Join(" ", words));
			return;
		}
		string[] call = words[m].Split('.');
		Component component = FindComponent(target, call[0]);
		MethodInfo method = component?.GetType().GetMethod(call[1], BindingFlags.Public | BindingFlags.Instance);
		if (method == null)
		{
			Say("no such button: " + words[m]);
			return;
		}
		ParameterInfo[] parameters = method.GetParameters();
		if (words.Length - m - 1 != parameters.Length)
		{
			Say(words[m] + " takes " + parameters.Length + " argument(s)");
			return;
		}
		object[] args = parameters.Select(p => Convert.ChangeType(words[m + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		// A uGUI Button ignores a press while it is not interactable. This calls the method on any
		// object that GameObject.Find returns.
		Engine.Step(() => method.Invoke(component, args));
	}

	static Component FindComponent(GameObject target, string typeName)
	{
		Type type = typeof(Title).Assembly.GetType(typeName) ?? typeof(Camera).Assembly.GetType("UnityEngine." + typeName);
		return type == null ? null : (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(target, null);
	}

	/// <summary>Prints the state of the object of that name, active or not.</summary>
	static void Show(string name)
	{
		GameObject go = GameObject.Find(name) ?? Engine.AllObjects.FirstOrDefault(o => o.name == name);
		if (go == null)
		{
			Say(name + ": no such object");
			return;
		}
		var state = new StringBuilder(name + ": " + (go.activeInHierarchy ? "active" : "inactive"));
		if (go.GetComponent<Renderer>() is Renderer r) state.Append(", renderer " + (r.enabled ? "on" : "off"));
		if (go.GetComponent<SpriteRenderer>() is SpriteRenderer s) state.Append(", colour " + s.color + ", sprite " + s.sprite?.name);
		if (go.GetComponent<Text>() is Text t) state.Append(", text \"" + t.text.Replace("\n", "\\n") + "\" size " + t.fontSize);
		if (go.GetComponent<Slider>() is Slider sl) state.Append(", value " + sl.value.ToString("0.00", CultureInfo.InvariantCulture));
		if (go.GetComponent<Animator>() is Animator a) state.Append(", animator " + (a.enabled ? "on" : "off") + (a.Triggers.Count > 0 ? " triggers " + string.Join(",", a.Triggers) : ""));
		if (go.GetComponent<CanvasRenderer>() is CanvasRenderer cr) state.Append(", alpha " + cr.GetAlpha());
		if (go.GetComponent<Camera>() is Camera c) state.Append(", orthographicSize " + c.orthographicSize + ", rect " + c.rect);
		foreach (var draw in GUI.draws.Where(d => d.owner == go))
			state.Append(", drew " + draw.area + " in " + draw.color);
		Say(state.ToString());
	}
}
