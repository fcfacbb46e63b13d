// Stand-in for the Unity engine (not Unity itself): value types, time, input, platform settings,
// saved preferences, assets and logging, as the game's scripts call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x.ToString("0.00", CultureInfo.InvariantCulture) + ", " + y.ToString("0.00", CultureInfo.InvariantCulture) + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return "(" + x.ToString("0.00", CultureInfo.InvariantCulture) + ", " + y.ToString("0.00", CultureInfo.InvariantCulture) + ", " + z.ToString("0.00", CultureInfo.InvariantCulture) + ")"; }
	}

	public struct Quaternion
	{
		/// <summary>
		/// This returns an all-zero quaternion, while Unity's identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "(x:{0:0.000}, y:{1:0.000}, width:{2:0.000}, height:{3:0.000})", x, y, width, height); }
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
	}

	public static class Random
	{
		static System.Random source = new System.Random();
		public static void InitState(int seed) { source = new System.Random(seed); }
		public static int Range(int min, int max) { return min >= max ? min : source.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	/// <summary>Simulated time: each frame moves it one fixed step.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		internal static void Reset() { timeScale = 1f; time = 0; deltaTime = 0; realtimeSinceStartup = 0; }
		internal static void Advance()
		{
			deltaTime = Engine.FrameStep * timeScale;
			time += deltaTime;
			// realtimeSinceStartup also advances by the fixed step rather than by wall-clock time
			// as in Unity.
			realtimeSinceStartup += Engine.FrameStep;
		}
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	/// <summary>Set by the host for one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool MouseDown, MouseHeld, MouseUp;
		public static readonly HashSet<string> ButtonsDown = new HashSet<string>();
		/// <summary>
		/// Only button 0 is simulated, so the right and middle buttons always read false here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && MouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && MouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && MouseUp; }
		public static bool GetButtonDown(string buttonName) { return ButtonsDown.Contains(buttonName); }
		internal static void Clear() { MouseDown = MouseHeld = MouseUp = false; ButtonsDown.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static SystemLanguage systemLanguage;
		public static NetworkReachability internetReachability;
		public static readonly List<string> OpenedURLs = new List<string>();
		public static string loadedLevelName { get { return Engine.SceneIndex < 0 ? "" : Engine.Scenes[Engine.SceneIndex].name; } }

		internal static void Reset()
		{
			platform = RuntimePlatform.LinuxPlayer;
			systemLanguage = SystemLanguage.English;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			OpenedURLs.Clear();
		}

		public static void OpenURL(string url)
		{
			OpenedURLs.Add(url);
			Engine.Print("[OpenURL] " + url);
		}

		public static void Quit()
		{
			Engine.Broadcast("OnApplicationQuit");
			Engine.QuitRequested = true;
		}
	}

	public static class SystemInfo
	{
		public static string deviceName { get { return Environment.MachineName; } }
	}

	/// <summary>Kept in a file (its path a setting), written on each set.</summary>
	public static class PlayerPrefs
	{
		public static string FilePath = "playerprefs.txt";
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Reload()
		{
			values.Clear();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;
		}
		public static void SetInt(string key, int value) { values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void SetFloat(string key, float value) { values[key] = value.ToString("R", CultureInfo.InvariantCulture); Save(); }
	}

	/// <summary>Assets that the scene stand-in registers; they are not part of any scene.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Register(string path, GameObject asset)
		{
			Engine.objects.Remove(asset);
			asset.isAsset = true;
			assets[path] = asset;
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out Object o) ? o : null; }
	}

	public static class JsonUtility
	{
		/// <summary>Fills the public fields whose names match the JSON keys; an empty text gives null, as in Unity.</summary>
		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json)) return default;
			T result = Activator.CreateInstance<T>();
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				foreach (JsonProperty p in doc.RootElement.EnumerateObject())
				{
					FieldInfo f = typeof(T).GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
					if (f == null) continue;
					// Only string, int, float and bool fields are filled; fields of other types,
					// such as nested objects and arrays, keep their defaults, though Unity's
					// JsonUtility fills them.
					if (f.FieldType == typeof(string)) f.SetValue(result, p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText());
					else if (f.FieldType == typeof(int)) f.SetValue(result, p.Value.GetInt32());
					else if (f.FieldType == typeof(float)) f.SetValue(result, p.Value.GetSingle());
					else if (f.FieldType == typeof(bool)) f.SetValue(result, p.Value.GetBoolean());
				}
			}
			return result;
		}
	}
}

namespace UnityEngine.Analytics
{
	/// <summary>Stands in for the analytics service: prints and records each event.</summary>
	public static class Analytics
	{
		public static readonly List<(string name, Dictionary<string, object> values)> Events = new List<(string, Dictionary<string, object>)>();

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			var copy = new Dictionary<string, object>(eventData);
			Events.Add((customEventName, copy));
			Engine.Print("[Analytics] " + customEventName + " " + string.Join(", ", System.Linq.Enumerable.Select(copy, p => p.Key + "=" + p.Value)));
		}
	}
}
