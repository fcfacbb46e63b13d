// Stand-in for the Unity engine (not Unity itself): cameras, 2D physics, drawing, animation, sound,
// uGUI, scenes, event systems and web requests. Drawing and sound are recorded, never rendered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float HalfWidth { get { return orthographicSize * (rect.width * Screen.width) / (rect.height * Screen.height); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float vx = (p.x / Screen.width - rect.x) / rect.width;
			float vy = (p.y / Screen.height - rect.y) / rect.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (vx * 2 - 1) * HalfWidth, c.y + (vy * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float vx = ((p.x - c.x) / HalfWidth + 1) / 2;
			float vy = ((p.y - c.y) / orthographicSize + 1) / 2;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, p.z - c.z);
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool OverlapPoint(Vector2 point) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 c = transform.position;
			Vector3 s = transform.localScale;
			float hw = Math.Abs(size.x * s.x) / 2, hh = Math.Abs(size.y * s.y) / 2;
			float cx = c.x + offset.x * s.x, cy = c.y + offset.y * s.y;
			return point.x >= cx - hw && point.x <= cx + hw && point.y >= cy - hh && point.y <= cy + hh;
		}
	}

	public static class Physics2D
	{
		/// <summary>The active, enabled colliders that hold the point, lowest z first.</summary>
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return Engine.objects.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<Collider2D>())
				.Where(c => c.enabled && !c.destroyed && c.OverlapPoint(point))
				.OrderBy(c => c.transform.position.z).ToArray();
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class CanvasRenderer : Component
	{
		float alpha = 1f;
		public void SetAlpha(float value) { alpha = value; }
		public float GetAlpha() { return alpha; }
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Texture
	{
		readonly Color[] pixels;
		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void Apply() { }
	}

	/// <summary>Immediate-mode drawing, recorded for the frame in which it was drawn.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		internal static Behaviour current;
		public static readonly List<(GameObject owner, Rect area, Color color, Texture image)> draws = new List<(GameObject, Rect, Color, Texture)>();
		public static void DrawTexture(Rect position, Texture image) { if (Event.current.type == EventType.Repaint) draws.Add((current?.gameObject, position, color, image)); }
	}

	public enum EventType { Layout, Repaint }

	/// <summary>The GUI event being handled: each frame OnGUI runs for a Layout, then a Repaint event.</summary>
	public class Event
	{
		public static Event current { get; internal set; }
		public EventType type { get; internal set; }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public struct AnimatorTransitionInfo
	{
		public int nameHash { get; internal set; }
	}

	public class Animator : Behaviour
	{
		public readonly List<string> Triggers = new List<string>();
		public int PlayedHash { get; private set; } = -1;
		int transitionHash;
		public void SetTrigger(string name) { Triggers.Add(name); transitionHash = name.GetHashCode(); }
		/// <summary>
		/// The layer and normalizedTime arguments are ignored; only the state hash is kept.
		/// </summary>
		public void Play(int stateNameHash, int layer, float normalizedTime) { PlayedHash = stateNameHash; }
		/// <summary>
		/// nameHash is the .NET string hash of the last trigger set, whether or not any transition
		/// runs, so it need not equal Unity's Animator.StringToHash values.
		/// </summary>
		public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo { nameHash = transitionHash }; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop is called, because no clip ever ends here; in Unity
			// it turns false when a clip that is not looping finishes.
			isPlaying = clip != null;
			Engine.Print("[Sound] play " + clip?.name + " at volume " + volume.ToString("0.00"));
		}
		public void Stop()
		{
			if (isPlaying) Engine.Print("[Sound] stop " + clip?.name);
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Engine.Print("[Sound] " + clip?.name + " at volume " + (volume * volumeScale).ToString("0.00"));
		}
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		public readonly Dictionary<string, float> Values = new Dictionary<string, float>();
		/// <summary>
		/// Every name is accepted and true is returned, whereas Unity returns false for a parameter
		/// that the mixer does not expose.
		/// </summary>
		public bool SetFloat(string name, float value) { Values[name] = value; return true; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Loads at the end of the frame, after that frame's destroys.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour { }
	public class StandaloneInputModule : Behaviour { public bool forceModuleActive; }
	public class TouchInputModule : Behaviour { }
}

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>A real HTTP POST. Hosts listed in HostMap are sent to the address given there instead.</summary>
	public class WWW
	{
		public static readonly Dictionary<string, string> HostMap = new Dictionary<string, string>();
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text { get; private set; } = "";
		public bool isDone { get; private set; }

		public WWW(string url, WWWForm form)
		{
			var uri = new Uri(url);
			if (HostMap.TryGetValue(uri.Host, out string target)) uri = new Uri(target.TrimEnd('/') + uri.PathAndQuery);
			try
			{
				// The request runs to the end inside the constructor, blocking the caller, so
				// isDone is already true when the constructor returns; Unity's WWW runs
				// asynchronously.
				HttpResponseMessage reply = client.Send(new HttpRequestMessage(HttpMethod.Post, uri) { Content = new FormUrlEncodedContent(form.fields) });
				text = reply.Content.ReadAsStringAsync().Result;
			}
			catch (Exception) { } // a failed request leaves text empty, as in Unity
			isDone = true;
		}
	}
}

namespace UnityEngine.Networking
{
	/// <summary>Pause names this namespace but calls nothing in it; the marker only lets the using compile.</summary>
	public static class NamespaceMarker { }
}
