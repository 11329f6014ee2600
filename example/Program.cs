// Does the engine's part for the game's scripts: builds the scene, runs its frames, and takes typed
// commands that do what the game's other scripts would, each followed by one frame.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program {

	public static void Main () {
		Build ();
		// Any reward that AdsNetwork raises after this prints one line reading reward.
		AdsNetwork.IncentiveAdReward += () => Debug.Log ("reward");
		Run (Console.In);
	}

	// Every Awake runs here, before the first frame's Starts.
	public static void Build () {
		// UserPreferences is added before AdsNetwork, so its Awake runs first.
		GameObject ads = new GameObject ("Ads");
		ads.AddComponent<UserPreferences> ();
		ads.AddComponent<AdsNetwork> ();

		GameObject sounds = new GameObject ("Sounds");
		AudioSource effects = sounds.AddComponent<AudioSource> ();
		SoundsManager manager = sounds.AddComponent<SoundsManager> ();
		manager.audioSource = effects;
		manager.audioSource1 = new GameObject ("Music").AddComponent<AudioSource> ();
		// Each public AudioClip field gets a clip named after that field, so a played sound logs
		// its field name, for example "Sounds: plays bite".
		foreach (var field in typeof (SoundsManager).GetFields ().Where (f => f.FieldType == typeof (AudioClip)))
			field.SetValue (manager, new AudioClip { name = field.Name });

		AddAnimation (new GameObject ("Shark"), "swim", "die").AddComponent<SharkController> ();

		GameObject fish = new GameObject ("Fish");
		fish.AddComponent<Renderer> ();
		// This makes 54 textures, named fish0 through fish53.
		fish.AddComponent<ShurkinFishChanger> ().fishes = Enumerable.Range (0, 54).Select (i => new Texture { name = "fish" + i }).ToArray ();

		AddAnimation (new GameObject ("Turtle"), "walk", "hide").AddComponent<TurtleAnimation> ();
	}

	/// <summary>
	/// Each clip is stored under its own name, and the object is returned so a behaviour can be
	/// added in the same expression.
	/// </summary>
	static GameObject AddAnimation (GameObject gameObject, params string[] clips) {
		Animation animation = gameObject.AddComponent<Animation> ();
		foreach (string clip in clips)
			animation.AddClip (new AnimationClip { name = clip }, clip);
		return gameObject;
	}

	// The scene's first frame, then a frame after each command.
	public static void Run (TextReader input) {
		Engine.Frame ();
		// The loop's step runs Engine.Frame after each line, even an unknown one. The loop ends
		// when ReadLine returns null at the end of input.
		for (string line; (line = input.ReadLine ()) != null; Engine.Frame ())
			Command (line.Trim ().Split (' '));
	}

	static void Command (string[] words) {
		// A missing argument becomes empty, so sound or wait without a number falls to the
		// default.
		string arg = words.Length > 1 ? words[1] : "";
		bool number = int.TryParse (arg, out int n);
		switch (words[0]) {
		case "sound" when number:
			PlayerPrefs.SetInt ("soundvalue", n);
			break;
		case "swim":
			SharkController.toggleControllerFlag = true;
			break;
		case "crash":
			PlayerManager.crashed = true;
			break;
		case "ad":
			AdsNetwork.ShowNonIncentiveAd (arg);
			break;
		case "reward":
			AdsNetwork.ShowIncentiveAd (arg);
			break;
		case "banner" when arg == "show":
			AdsNetwork.ShowAdmobBanner ();
			break;
		case "banner" when arg == "hide":
			AdsNetwork.HideAdmobBanner ();
			break;
		case "banner" when arg == "destroy":
			AdsNetwork.DestroyAdmobBanner ();
			break;
		case "wait" when number:
			// At 50 frames a second, wait 2 runs 100 frames, plus the one that follows every
			// command. A zero or negative count runs none.
			for (int frames = n * Time.captureFramerate; frames > 0; frames--)
				Engine.Frame ();
			break;
		default:
			// Unknown words, a blank line and banner with any other argument all print this help.
			Console.WriteLine ("commands: sound N | swim | crash | ad admob|unity|chartboost | reward unity|chartboost | banner show|hide|destroy | wait SECONDS");
			break;
		}
	}
}
