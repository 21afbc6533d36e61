// Stand-in for the Unity engine (not Unity itself): the host's part, through which the example and
// the tests drive the game. Scenes are built in code; frames, touches and keys come from the caller.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Timer
		{
			public MonoBehaviour owner;
			public double due;
			public int frame;
			public Action run;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static int? pendingLevel;
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Object> doomed = new List<Object>();
		static double now;
		static int frame;

		public static bool QuitCalled { get; internal set; }
		public static string LastUrl { get; internal set; }

		/// <summary>A new run of the game: no objects, scenes, keys or waits, and time at normal speed.</summary>
		public static void Reset()
		{
			Clear();
			scenes.Clear();
			keys.Clear();
			pendingLevel = null;
			QuitCalled = false;
			LastUrl = null;
			Time.timeScale = 1;
		}

		/// <summary>Registers the scene at a build index: its name and the method that builds its objects.</summary>
		public static void Scene(int index, string name, Action build)
		{
			scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		/// <summary>Loads a scene now, as at the start of the game; Application.LoadLevel comes here at the end of its frame.</summary>
		public static void Load(int index)
		{
			pendingLevel = null;
			if (!scenes.TryGetValue(index, out var scene))
			{
				Debug.Log("Scene " + index + " is not in the build");
				return;
			}
			Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scene.Key;
			scene.Value();
		}

		public static void Hold(KeyCode key, bool down)
		{
			if (down) keys.Add(key);
			else keys.Remove(key);
		}

		/// <summary>Runs count frames of that many unscaled seconds each.</summary>
		public static void Frame(float seconds, int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				Time.deltaTime = seconds * Time.timeScale;
				now += Time.deltaTime;
				frame++;
				foreach (var b in Behaviours(false))
					if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
				foreach (var b in Behaviours(true))
					if (b.awoken && !b.started) { b.started = true; Send(b, "Start"); }
				foreach (var b in Behaviours(true))
					if (b.started) Send(b, "Update");
				foreach (var b in Behaviours(true))
					if (b.started) Send(b, "LateUpdate");
				foreach (var t in timers.ToArray())
					if (t.frame <= frame && t.due <= now + 1e-4)
					{
						timers.Remove(t);
						if (t.owner == null || !t.owner.destroyed) t.run();
					}
				foreach (var obj in doomed.ToArray()) Remove(obj);
				doomed.Clear();
				if (pendingLevel != null) Load(pendingLevel.Value);
			}
		}

		/// <summary>Two objects start touching, as trigger colliders report it.</summary>
		public static void Touch(GameObject a, GameObject b) { Report(a, b, "OnTriggerEnter"); }
		public static void Leave(GameObject a, GameObject b) { Report(a, b, "OnTriggerExit"); }
		/// <summary>Two objects collide.</summary>
		public static void Hit(GameObject a, GameObject b) { Report(a, b, "OnCollisionEnter"); }

		static void Report(GameObject a, GameObject b, string message)
		{
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy)
				return;
			bool hit = message == "OnCollisionEnter";
			Tell(a, message, hit ? (object)new Collision { gameObject = b } : cb);
			Tell(b, message, hit ? (object)new Collision { gameObject = a } : ca);
		}

		static void Tell(GameObject go, string message, object other)
		{
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Send(c, message, other);
		}

		static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly)
		{
			foreach (var go in objects.ToArray())
				foreach (var c in go.components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed && go.activeInHierarchy && (b.enabled || !enabledOnly))
						yield return b;
		}

		/// <summary>Calls the named method at any visibility, as Unity finds its messages.</summary>
		internal static void Send(Object target, string method, params object[] args)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void After(MonoBehaviour owner, float seconds, Action run, bool nextFrame = false)
		{
			timers.Add(new Timer { owner = owner, due = now + seconds, frame = nextFrame ? frame + 1 : 0, run = run });
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled seconds.</summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			var wait = routine.Current as WaitForSeconds;
			After(owner, wait == null ? 0 : wait.seconds, () => { if (owner.gameObject.activeInHierarchy) Step(owner, routine); }, wait == null);
		}

		internal static void Destroy(Object obj, float seconds)
		{
			if (seconds > 0) After(null, seconds, () => doomed.Add(obj));
			else doomed.Add(obj);
		}

		static void Clear()
		{
			foreach (var go in objects.ToArray()) Remove(go);
			timers.Clear();
			doomed.Clear();
		}

		/// <summary>A GameObject goes with its children; a component leaves its object.</summary>
		static void Remove(Object obj)
		{
			if (obj == null || obj.destroyed) return;
			obj.destroyed = true;
			var go = obj as GameObject;
			if (go == null) return;
			foreach (var c in go.components) c.destroyed = true;
			while (go.transform.childCount > 0) Remove(go.transform.GetChild(0).gameObject);
			go.transform.parent = null;
			objects.Remove(go);
		}
	}
}
