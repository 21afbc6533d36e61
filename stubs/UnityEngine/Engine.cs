// Stand-in for the Unity engine (not Unity itself): time, input, log, saved settings, the
// application, and the components the game's scripts use. No rendering, physics or audio.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Host.keys.Contains(key); }
		/// <summary>
		/// A name that is not a KeyCode gives false here, matched case-insensitively against this
		/// enum's only member, Escape; Unity throws ArgumentException for an unknown key name.
		/// </summary>
		public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode key) && GetKey(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isLoadingLevel { get { return Host.pendingLevel != null; } }
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.pendingLevel = index; }
		public static void Quit() { Host.QuitCalled = true; }
		public static void OpenURL(string url) { Host.LastUrl = url; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
		public static bool pause { get; set; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>No sound here: the console tells that it plays.</summary>
		public void Play() { Console.WriteLine("[sound] " + gameObject.name); }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }

		internal override Component CopyTo(GameObject go)
		{
			var c = (Animator)base.CopyTo(go);
			c.parameters = new Dictionary<string, object>(parameters);
			return c;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public bool isKinematic { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
