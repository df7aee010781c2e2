// The host's part of the engine: builds the game's two scenes in code (no scene files, no art),
// wired as shared/jobs.md lists.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code when Application.Load calls Build, after the scene list has been
/// emptied. Make creates, places, activates and parents an object, and records it by name in made,
/// so the wiring that follows can look up objects made earlier. A parent must therefore be made
/// before its children. Menu and Level first create objects and attach scripts, then fill the
/// scripts' fields with those objects. Level 0 gets the menu, and any other number gets the same
/// level layout.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Never cleared, so names from an earlier scene stay mapped until they are made again. Every
	/// lookup in Menu and Level uses a name made earlier in the same call, so those stale entries
	/// are not reached.
	/// </summary>
	static Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, string parent = null, bool on = true, string tag = null) {
		var o = new GameObject (name) { tag = tag };
		o.transform.position = new Vector3 (x, y, z);
		o.SetActive (on);
		// A parent name that has not been made yet throws KeyNotFoundException.
		if (parent != null)
			o.transform.SetParent (made[parent].transform);
		// A repeated name replaces the earlier entry in made, while the earlier object stays in
		// the scene.
		return made[name] = o;
	}

	static void Clips (GameObject o, params string[] names) {
		var animation = o.AddComponent<Animation> ();
		// Only these names can play, because Animation.Play ignores a name that has no clip.
		foreach (var name in names)
			animation.AddClip (new AnimationClip (), name);
	}

	/// <summary>Scene 0 is the menu; scenes 1, 2 and 3 are the level.</summary>
	public static void Build (int level) {
		if (level == 0)
			Menu ();
		else
			Level ();
	}

	static void Menu () {
		Make ("Total").AddComponent<Total> ();
		Make ("CoinText").AddComponent<Text> ();
		Make ("SoundOn");
		Make ("SoundOff");
		var sound = Make ("Sound").AddComponent<SoundControle> ();
		sound.soundOnButton = made["SoundOn"];
		sound.soundOffButton = made["SoundOff"];
		sound.coinText = made["CoinText"].GetComponent<Text> ();
		Make ("Level1").AddComponent<level1> ();
		var level2 = Make ("Level2").AddComponent<level2> ();
		var level3 = Make ("Level3").AddComponent<level3> ();
		Make ("Lock2");
		Make ("Lock3");
		// Buy2 starts inactive, so its child Buy2Yes is inactive in the hierarchy and "tap
		// Buy2Yes" finds nothing until Buy2 is switched on.
		Make ("Buy2", on: false);
		var purchase2 = Make ("Buy2Yes", parent: "Buy2").AddComponent<PurchaseButton> ();
		Make ("Buy3", on: false);
		var purchase3 = Make ("Buy3Yes", parent: "Buy3").AddComponent<PurchaseButton> ();
		foreach (var name in new[] { "Info1", "Info2", "NoCoins", "Progress" })
			Make (name, on: false);
		var loading = Make ("Loading", on: false).AddComponent<loading> ();
		loading.dot = new[] { "Dot1", "Dot2", "Dot3", "Dot4" }.Select (name => Make (name, parent: "Loading", on: false)).ToArray ();
		Make ("Exit").AddComponent<Quit1> ();
		Make ("RateIt").AddComponent<QT_Rateit> ();
		Make ("App1").AddComponent<App1> ();
		Make ("App2").AddComponent<App2> ();
		Make ("App3").AddComponent<App3> ();
		// Both purchase buttons share the same two info objects.
		foreach (var purchase in new[] { purchase2, purchase3 }) {
			purchase.InfoText1 = made["Info1"];
			purchase.InfoText2 = made["Info2"];
		}
		// The same panel serves as the level button's buy field and as the purchase button's
		// PurchasePanel.
		purchase2.PurchasePanel = level2.buy = made["Buy2"];
		purchase3.PurchasePanel = level3.buy = made["Buy3"];
		level2.nocoins = level3.nocoins = made["NoCoins"];
		level2.loading = level3.loading = made["Loading"];
		level3.progressPrompt = made["Progress"];
		level2.lockOverlay = made["Lock2"];
		level3.lockOverlay = made["Lock3"];
	}

	static void Level () {
		Make ("Total").AddComponent<Total> ();
		foreach (var name in new[] { "coinsound", "PlaySound", "HitSound", "EndSound" })
			Make (name).AddComponent<AudioSource> ();
		var player = Make ("Player", tag: "Krishna");
		// Turns the player to face +x: this rotation maps forward (0, 0, 1) to (1, 0, 0), which is
		// why the tests see the player's x grow.
		player.transform.eulerAngles = new Vector3 (0, 90, 0);
		player.AddComponent<PlayerController> ().coll = player;
		player.AddComponent<Rigidbody> ();
		Clips (player, "Run1", "Jump1", "Slide1", "Attak1", "Over1");
		var capsule = player.AddComponent<CapsuleCollider> ();
		// The tests expect these two sizes to come back after a slide ends.
		capsule.height = 0.85f;
		capsule.radius = 0.3f;
		var end = player.AddComponent<EndSequenceController> ();
		Make ("Model");
		foreach (var name in new[] { "Shield", "Effect1", "Effect2" })
			Make (name, on: false);
		Make ("Camera", 0, 1, 20).AddComponent<Smoothfallow> ().target = player.transform;
		Make ("GameCanvas");
		Make ("HealthBar", parent: "GameCanvas").AddComponent<Health> ().slider = made["HealthBar"];
		Make ("CoinDisplay", parent: "GameCanvas").AddComponent<coindisplay> ().displayText = made["CoinDisplay"].AddComponent<Text> ();
		var right = Make ("AttackButton", parent: "GameCanvas").AddComponent<Right> ();
		Make ("SwipeArea", parent: "GameCanvas").AddComponent<SwipeInput> ().playerObject = player;
		var quit = Make ("PauseButton", parent: "GameCanvas").AddComponent<Quit> ();
		// The pause menu's children can be found only while PauseMenu is active.
		Make ("PauseMenu", on: false);
		Make ("Resume", parent: "PauseMenu").AddComponent<ResumeButton> ();
		Make ("Restart", parent: "PauseMenu").AddComponent<Restart> ();
		Make ("MenuYes", parent: "PauseMenu").AddComponent<QT_yes> ();
		Make ("EndCanvas", on: false);
		Make ("Congrats", parent: "EndCanvas", on: false);
		Make ("EndRestart", parent: "EndCanvas").AddComponent<Restart> ();
		Make ("EndMenu", parent: "EndCanvas").AddComponent<QT_yes> ();
		quit.Other = made["GameCanvas"];
		quit.Other1 = made["PauseMenu"];
		var bullet = Make ("Bullet");
		// Because it is taken out of the scene at once, the bullet is never found, started,
		// updated or shown. It serves only as the original that right.Bullet holds, and copies
		// made from it by Instantiate are named "Bullet(Clone)".
		GameObject.scene.Remove (bullet);
		bullet.transform.eulerAngles = new Vector3 (0, 0, 90);
		bullet.AddComponent<bullet> ();
		right.gunMuzzle = right.playerObject = player;
		right.Bullet = bullet;
		Make ("Coin1", 5).AddComponent<CoinPickup> ();
		Make ("Coin2", 8).AddComponent<CoinPickup> ();
		Make ("HealthPack").AddComponent<HealthPickup> ();
		Make ("Rock", tag: "Abst");
		Make ("Enemy", 20, tag: "Enemy").AddComponent<enemy> ().playerObject = player;
		Clips (made["Enemy"], "idle", "enemy");
		Make ("Handy", tag: "Handy");
		Make ("Trap", 12, tag: "Abst1");
		Make ("Goal", 50, tag: "GameOver");
		Make ("Slope").AddComponent<Slope> ();
		Make ("Hercules", 0, 0, 30).AddComponent<Herculess> ();
		// Hercules gets a plain collider and TurnA and TurnB get trigger colliders, so a hit makes
		// Program.Touch send Hercules OnTriggerEnter with the turn's collider.
		made["Hercules"].AddComponent<Collider> ();
		Make ("TurnA", tag: "Hercules").AddComponent<Collider> ().isTrigger = true;
		Make ("TurnB", tag: "Hercules1").AddComponent<Collider> ().isTrigger = true;
		Make ("Wheel").AddComponent<Rotate> ();
		Make ("Flag").AddComponent<localrotation> ();
		Make ("Frozen", 3, 3, 3).AddComponent<positionsfreez> ();
		Make ("Hint").AddComponent<mins1> ();
		// The end sequence script is wired last, once every object it refers to exists.
		end.shieldEffect = made["Shield"];
		end.abst1 = made["Effect1"];
		end.abst2 = made["Effect2"];
		end.krishnamain = made["Model"];
		end.gameCanvas = made["GameCanvas"];
		end.endCanvas = made["EndCanvas"];
		end.congrats = made["Congrats"];
		end.playSource = made["PlaySound"].GetComponent<AudioSource> ();
		end.hitSource = made["HitSound"].GetComponent<AudioSource> ();
		end.endSource = made["EndSound"].GetComponent<AudioSource> ();
	}
}
