// Stand-in for the Unity engine, which can't be had here: only the members the game's scripts call,
// plus Engine.Frame, the frame step a host runs in the engine's place. It renders and plays nothing:
// what a player would see or hear is one Debug.Log line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI {
}

namespace UnityEngine {

	public class Object {
		public string name;

		public static implicit operator bool (Object o) => o is not null;
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; }

		// Runs the behaviour's Awake at once, as Unity does.
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.Add (behaviour);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Repeat (this, methodName, Time.time + time, repeatRate);
		}
	}

	// The engine's loop: Unity calls Awake, Start, Update and invoked methods by name, private or not.
	public static class Engine {
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<Repeating> repeating = new List<Repeating> ();

		class Repeating {
			public MonoBehaviour behaviour;
			public string method;
			public float next, rate;
		}

		internal static void Add (MonoBehaviour behaviour) {
			behaviours.Add (behaviour);
			Call (behaviour, "Awake");
		}

		internal static void Repeat (MonoBehaviour behaviour, string method, float next, float rate) {
			repeating.Add (new Repeating { behaviour = behaviour, method = method, next = next, rate = rate });
		}

		// One frame: Start before a behaviour's first Update, time advances, Update, then due invokes.
		public static void Frame () {
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started).ToList ()) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			Time.frameCount++;
			foreach (MonoBehaviour behaviour in behaviours.ToList ())
				Call (behaviour, "Update");
			foreach (Repeating invoke in repeating.Where (r => r.next <= Time.time).ToList ()) {
				invoke.next += invoke.rate;
				Call (invoke.behaviour, invoke.method);
			}
		}

		// Unloads the scene and sets the clock back, for a new one.
		public static void Reset () {
			behaviours.Clear ();
			repeating.Clear ();
			Time.frameCount = 0;
		}

		static void Call (MonoBehaviour behaviour, string method) {
			behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (behaviour, null);
		}
	}

	// Game time runs at a fixed step of 1 / captureFramerate seconds a frame.
	public static class Time {
		public static int captureFramerate = 50;
		public static int frameCount { get; internal set; }
		public static float deltaTime => 1f / captureFramerate;
		public static float time => (float)frameCount / captureFramerate;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => Get (key, defaultValue);
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }

		static T Get<T> (string key, T defaultValue) => prefs.TryGetValue (key, out object value) && value is T t ? t : defaultValue;
	}

	public class AnimationClip : Object {
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();

		public void AddClip (AnimationClip clip, string newName) { clips[newName] = clip; }
		public int GetClipCount () => clips.Count;

		// Starts a clip it holds; does nothing for one it lacks.
		public bool Play (string animation) {
			if (!clips.ContainsKey (animation))
				return false;
			Debug.Log (name + ": animation " + animation);
			return true;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		bool muted;

		// A change of mute is heard, so it is logged; setting it again is not.
		public bool mute {
			get => muted;
			set {
				if (value != muted)
					Debug.Log (name + (value ? ": muted" : ": unmuted"));
				muted = value;
			}
		}

		public void Play () { Debug.Log (name + ": plays " + clip?.name + (muted ? " (muted)" : "")); }
	}

	public class Texture : Object {
	}

	public class Material : Object {
		Texture texture;

		public Texture mainTexture {
			get => texture;
			set { texture = value; Debug.Log (name + ": texture " + value?.name); }
		}
	}

	public class Renderer : Component {
		Material instance;

		public Material material => instance ??= new Material { name = name };
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// The integer range excludes max.
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
