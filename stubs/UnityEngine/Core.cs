// Stand-in for the Unity engine (not Unity itself): objects, components and the life cycle,
// only as far as the game's scripts call them. Nothing is rendered; state is recorded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }

		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.pendingDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// The mark goes to the root of whatever object is passed; Unity applies
			// DontDestroyOnLoad only to root objects.
			if (go != null) go.transform.root.gameObject.keptOnLoad = true;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject original works, and only its own components are copied: children
			// are not cloned and the rotation is ignored, unlike Unity, which copies the whole
			// hierarchy.
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				copy.Attach(c.CloneFor(copy));
			}
			return copy as T;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (c is T t && !c.destroyed) return t;
			}
			return null;
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		internal bool isAsset;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<Behaviour> before = Engine.LiveBehaviours(this);
			active = value;
			List<Behaviour> after = Engine.LiveBehaviours(this, true);
			foreach (Behaviour b in before.Except(after)) Engine.Call(b, "OnDisable");
			foreach (Behaviour b in after.Except(before)) Engine.Enable(b);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type ft = f.FieldType;
				if (ft.IsClass && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string)
					&& !ft.IsArray && f.GetValue(c) == null && ft.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(ft));
			}
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (!Engine.building && !isAsset && c is Behaviour b && activeInHierarchy) Engine.Enable(b);
		}

		/// <summary>
		/// Only the exact name is matched; Unity also accepts a path of names separated by slashes.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		internal virtual Component CloneFor(GameObject owner)
		{
			// MemberwiseClone makes a shallow copy, so lists and other reference fields are shared
			// with the original, while Unity's Instantiate copies serialized fields.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if (copy is Behaviour b) { b.awoken = false; b.started = false; }
			return copy;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// position is a plain field, so moving a parent does not move its children, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Only direct children are searched, by exact name; Unity's Transform.Find also follows
		/// slash-separated paths.
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform t in children)
				if (t.name == name && !t.destroyed) return t;
			return null;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour && gameObject.activeInHierarchy && awoken)
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.Method(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.Advance(c);
			if (!c.done) Engine.coroutines.Add(c);
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, due = Time.time + time });
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingOn;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		internal float due = -1;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	/// <summary>The frame loop, the scene loads and the object registry of the stand-in.</summary>
	public static class Engine
	{
		public const float FrameStep = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static bool building;
		internal static object pendingScene;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Builds a scene by build index; the scene stand-in fills it.</summary>
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<string> Errors = new List<string>();
		public static readonly List<string> Log = new List<string>();
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested { get; internal set; }
		public static int SceneIndex { get; private set; } = -1;
		public static IEnumerable<GameObject> AllObjects { get { return objects; } }

		internal sealed class Pending { public MonoBehaviour owner; public string method; public float due; }

		public static void Print(string line)
		{
			Log.Add(line);
			Output?.Invoke(line);
		}

		/// <summary>Forgets every object and all state: a fresh start for the player or a test.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear(); pendingDestroy.Clear(); coroutines.Clear(); invokes.Clear();
			Errors.Clear(); Log.Clear();
			pendingScene = null; SceneIndex = -1; QuitRequested = false;
			Time.Reset(); Input.Clear(); Random.InitState(Environment.TickCount);
			Application.Reset(); PlayerPrefs.Reload(); Analytics.Analytics.Events.Clear();
			GUI.draws.Clear();
		}

		internal static MethodInfo Method(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			return methods[(type, name, args)] = m;
		}

		internal static void Call(Behaviour b, string name, params object[] args)
		{
			if (!(b is MonoBehaviour)) return;
			MethodInfo m = Method(b.GetType(), name, args.Length);
			if (m == null) return;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		internal static void Report(Exception e)
		{
			string line = "Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			Errors.Add(line);
			Print(line);
		}

		internal static void Enable(Behaviour b)
		{
			if (!b.enabled) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (!b.destroyed && b.gameObject.activeInHierarchy && b.enabled) Call(b, "OnEnable");
		}

		/// <summary>The enabled behaviours under an object that take part in the life cycle (with those not yet awoken if asked).</summary>
		internal static List<Behaviour> LiveBehaviours(GameObject root, bool withUnawoken = false)
		{
			var list = new List<Behaviour>();
			Collect(root.transform, list, withUnawoken);
			return list;
		}

		static void Collect(Transform t, List<Behaviour> list, bool withUnawoken)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components)
				if (c is Behaviour b && b.enabled && (b.awoken || withUnawoken)) list.Add(b);
			foreach (Transform child in t.children.ToList()) Collect(child, list, withUnawoken);
		}

		static IEnumerable<Behaviour> Behaviours()
		{
			foreach (GameObject go in objects.ToList())
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour b) yield return b;
		}

		static IEnumerable<Behaviour> Running()
		{
			return Behaviours().Where(b => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy);
		}

		/// <summary>Loads a scene at once, outside the frame loop (the player's start).</summary>
		public static void LoadNow(int index)
		{
			pendingScene = index;
			FinishLoad();
		}

		/// <summary>Calls a method on every running script, as the host does for pause and quit.</summary>
		public static void Broadcast(string method, params object[] args)
		{
			foreach (Behaviour b in Running().ToList()) Call(b, method, args);
		}

		/// <summary>One frame: Start, due coroutines and Invokes, the host's action, Update, OnGUI (Layout, then Repaint), destroys, a load.</summary>
		public static void Step(Action hostAction = null)
		{
			Time.Advance();
			GUI.draws.Clear();
			foreach (Behaviour b in Running().Where(b => !b.started).ToList())
			{
				b.started = true;
				Call(b, "Start");
			}
			// Coroutines resume here, before Update, while Unity resumes coroutines that yield
			// null or WaitForSeconds after Update.
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner == null || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				if (Due(c.waitingOn)) Engine.Advance(c);
				if (c.done) coroutines.Remove(c);
			}
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
			{
				invokes.Remove(p);
				if (p.owner != null) Call(p.owner, p.method);
			}
			if (hostAction != null)
			{
				try { hostAction(); }
				catch (Exception e) { Report(e is TargetInvocationException t ? t.InnerException : e); }
			}
			foreach (Behaviour b in Running().Where(b => b.started).ToList())
				if (!b.destroyed) Call(b, "Update");
			foreach (EventType type in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = type };
				foreach (Behaviour b in Running().ToList())
				{
					GUI.current = b;
					Call(b, "OnGUI");
				}
			}
			GUI.current = null;
			DestroyPending();
			if (pendingScene != null) FinishLoad();
			Input.Clear();
		}

		static bool Due(object wait)
		{
			if (wait is WaitForSeconds w) return Time.time >= w.due;
			if (wait is WWW www) return www.isDone;
			return true;
		}

		internal static void Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
				c.waitingOn = c.routine.Current;
				if (c.waitingOn is WaitForSeconds w) w.due = Time.time + w.seconds;
			}
			catch (Exception e) { c.done = true; Report(e); }
		}

		static void DestroyPending()
		{
			while (pendingDestroy.Count > 0)
			{
				Object o = pendingDestroy[0];
				pendingDestroy.RemoveAt(0);
				if (o.destroyed) continue;
				// A destroyed component is only marked, with no OnDisable or OnDestroy call,
				// whereas Unity calls both on a MonoBehaviour.
				if (o is GameObject go) DestroyObject(go);
				else o.destroyed = true;
			}
		}

		static void DestroyObject(GameObject go)
		{
			List<Behaviour> live = LiveBehaviours(go);
			foreach (Behaviour b in live) Call(b, "OnDisable");
			var all = new List<GameObject>();
			Gather(go.transform, all);
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components)
				{
					c.destroyed = true;
					if (c is Behaviour b && b.awoken) Call(b, "OnDestroy");
				}
				objects.Remove(g);
			}
			go.transform.parent = null;
		}

		static void Gather(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform child in t.children.ToList()) Gather(child, all);
		}

		static void FinishLoad()
		{
			object target = pendingScene;
			pendingScene = null;
			int index = target is int i ? i : Scenes.FindIndex(s => s.name == (string)target);
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList())
				DestroyObject(go);
			SceneIndex = index;
			Print("[Scene] " + Scenes[index].name + " loaded");
			building = true;
			try { Scenes[index].build(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToList())
						if (c is Behaviour b && !b.awoken) Enable(b);
			foreach (Behaviour b in Running().ToList())
			{
				Call(b, "OnLevelWasLoaded");
				Call(b, "OnLevelWasLoaded", index);
			}
		}
	}
}
