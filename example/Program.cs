// The host's part of the engine, and the start: loads scene 0, then reads one command a line from
// standard input (see README.md) until input ends, `quit`, or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a text host over the game. Main calls Start, then hands each input line to Do until input
/// ends, the line is "quit" or Application.quit is set. Start points Application.sceneBuilder at
/// Scenes.Build and asks for level 0. Do looks the second word up with GameObject.Find, which sees
/// only active objects. It then either sets Input and runs a frame, or runs frames whose messages
/// step sends Unity-style messages. A line that matches no case, including one that names an
/// inactive object, prints "? " and the line.
/// </summary>
public static class Program {
	public static void Main () {
		Start ();
		for (string line; !Application.quit && (line = Console.ReadLine ()) != null && line != "quit";)
			Do (line);
	}

	public static void Start () {
		Application.sceneBuilder = Scenes.Build;
		Application.quit = false;
		Application.LoadLevel (0);
		// LoadLevel only records the request, so this frame is what clears the scene and builds
		// level 0 before any command runs.
		MonoBehaviour.Frame ();
	}

	public static void Do (string line) {
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var o = w.Length > 1 ? GameObject.Find (w[1]) : null;
		switch (w.Length > 0 ? w[0] : "") {
		case "key" when w.Length == 2:
			// The key counts for this one frame only, because Input.Release clears it at the end
			// of the frame.
			Input.keyDown = w[1];
			MonoBehaviour.Frame ();
			return;
		case "tap" when w.Length == 2 && o:
			Click (o, 0);
			return;
		case "swipe" when w.Length == 3 && o && (w[2] == "up" || w[2] == "down"):
			Click (o, w[2] == "up" ? 100 : -100);
			return;
		case "hover" when w.Length == 2 && o:
			MonoBehaviour.Frame (() => o.SendMessage ("OnMouseEnter"));
			return;
		// Each side gets its own contact message, so the scripts on both objects react to one hit.
		case "hit" when w.Length == 3 && o && GameObject.Find (w[2]) is GameObject other:
			MonoBehaviour.Frame (() => {
				Touch (o, other);
				Touch (other, o);
			});
			return;
		case "move" when w.Length == 5 && o && Number (w[2], out float x) && Number (w[3], out float y) && Number (w[4], out float z):
			MonoBehaviour.Frame (() => o.transform.position = new Vector3 (x, y, z));
			return;
		case "send" when w.Length == 3 && o:
			MonoBehaviour.Frame (() => o.SendMessage (w[2]));
			return;
		case "wait" when w.Length == 2 && Number (w[1], out float seconds):
			// Time passes in frames of 1/60 s: "wait 1.9" runs 114 frames, "wait 0.1" runs 6, and
			// a wait that rounds to 0 or less runs none.
			for (int i = (int)Math.Round (seconds * 60); i > 0; i--)
				MonoBehaviour.Frame ();
			return;
		case "show" when w.Length == 1:
			foreach (var shown in GameObject.scene.Where (s => s.activeInHierarchy).ToList ())
				Console.WriteLine (Show (shown));
			return;
		}
		Console.WriteLine ("? " + line);
	}

	/// <summary>
	/// The invariant culture makes "1.5" parse the same whatever the machine's locale.
	/// </summary>
	static bool Number (string s, out float f) { return float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out f); }

	/// <summary>Pointer button 0 goes down on o for one frame, then up, dy pixels above, for one frame.</summary>
	static void Click (GameObject o, float dy) {
		Input.mousePosition = new Vector3 (0, 0, 0);
		Input.buttonDown = true;
		MonoBehaviour.Frame (() => o.SendMessage ("OnMouseDown"));
		Input.mousePosition = new Vector3 (0, dy, 0);
		Input.buttonUp = true;
		MonoBehaviour.Frame (() => o.SendMessage ("OnMouseUp"));
	}

	static void Touch (GameObject o, GameObject other) {
		var mine = o.GetComponent<Collider> ();
		var theirs = other.GetComponent<Collider> ();
		// The contact counts as a trigger if either side's collider is one; the other side's
		// collider, which may be null, goes with OnTriggerEnter.
		if (mine && mine.isTrigger || theirs && theirs.isTrigger)
			o.SendMessage ("OnTriggerEnter", theirs);
		else
			o.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
	}

	static string Show (GameObject o) {
		var t = o.transform;
		var r = t.eulerAngles;
		// An angle of 359.6 rounds to 360, and % 360 makes it 0, so near-zero float error prints
		// as 0 and drops the rot part.
		var turn = new[] { r.x, r.y, r.z }.Select (a => (int)Math.Round (a) % 360).ToArray ();
		var s = FormattableString.Invariant ($"{o.name} ({t.position.x:0.00}, {t.position.y:0.00}, {t.position.z:0.00})");
		if (turn.Any (a => a != 0))
			s += $" rot=({turn[0]}, {turn[1]}, {turn[2]})";
		if (t.localScale.x != 1)
			s += FormattableString.Invariant ($" scale={t.localScale.x:0.00}");
		var animation = o.GetComponent<Animation> ();
		if (animation && animation.playing != null)
			s += " anim=" + animation.playing;
		var text = o.GetComponent<Text> ();
		return text ? s + " text=\"" + text.text + "\"" : s;
	}
}
