// A stand-in for the Unity engine, which no registry serves: the parts that stand for the devices
// print one line each to standard output instead (`level N`, `url ADDRESS`, `quit`, `sound NAME`),
// physics is left to the host's contacts, animations are 1 s placeholder clips, and PlayerPrefs keeps
// its ints in PlayerPrefs.txt in the working directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel;
		/// <summary>The host's builder of scene N, which LoadLevel calls.</summary>
		public static Action<int> sceneBuilder;
		/// <summary>Set by Quit: the host stops.</summary>
		public static bool quit;
		internal static int pending = -1;

		public static void OpenURL (string url) { Console.WriteLine ("url " + url); }

		public static void LoadLevel (int index) { pending = index; }

		internal static void Load () {
			loadedLevel = pending;
			pending = -1;
			Console.WriteLine ("level " + loadedLevel);
			sceneBuilder (loadedLevel);
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			quit = true;
		}
	}

	public static class Input {
		/// <summary>The host's input for the next frame.</summary>
		public static string keyDown;
		public static bool buttonDown, buttonUp;
		public static Vector3 mousePosition;

		public static bool GetKeyDown (string name) { return name == keyDown; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && buttonUp; }

		internal static void Release () {
			keyDown = null;
			buttonDown = buttonUp = false;
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			var prefs = new Dictionary<string, int> ();
			if (File.Exists (file))
				foreach (var line in File.ReadAllLines (file))
					prefs[line.Split ('=')[0]] = int.Parse (line.Split ('=')[1]);
			return prefs;
		}

		public static int GetInt (string key) {
			Read ().TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value) {
			var prefs = Read ();
			if (prefs.TryGetValue (key, out int old) && old == value)
				return;
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public class AudioSource : Component {
		public void Play () {
			if (!AudioListener.pause)
				Console.WriteLine ("sound " + gameObject.name);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Animation : Component {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		/// <summary>The clip last played, for the host's screen.</summary>
		public string playing;

		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState { clip = clip }; }

		public void Play (string animation) {
			if (states.ContainsKey (animation))
				playing = animation;
		}

		public AnimationState this[string name] => states[name];
	}

	public class AnimationState {
		public float speed = 1;
		public AnimationClip clip;
	}

	public class AnimationClip : Object {
		public float length = 1;
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
	}

	public class Collider : Component {
		public bool enabled = true, isTrigger;
	}

	public class CapsuleCollider : Collider {
		public float height, radius;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute (string menuName) { }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
