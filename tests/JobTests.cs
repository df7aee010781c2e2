/*
 * Drives the game through Program.Start and Program.Do as the example host does. It captures every
 * printed line by swapping Console's output, then checks the lines Show prints plus the level,
 * sound, url and quit lines. Run deletes PlayerPrefs.txt and starts anew, while Do goes on with
 * the game as it stands, so most tests chain Do calls on the state the previous call left. Time
 * advances only through commands, in frames of 1/60 s.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	/// <summary>Starts the game with no saved progress, runs the commands and returns what they print.</summary>
	static string Run (params string[] commands) {
		// File.Delete does nothing when the file is missing, so a first run needs no setup.
		File.Delete ("PlayerPrefs.txt");
		return Do (new[] { "start" }.Concat (commands).ToArray ());
	}

	/// <summary>Runs the commands as the example does (`start` starts the game anew) and returns what they print.</summary>
	static string Do (params string[] commands) {
		var output = new StringWriter ();
		// Each call installs a fresh writer, so the returned text holds only this call's output;
		// the writer is not put back afterwards.
		Console.SetOut (output);
		foreach (var command in commands)
			if (command == "start")
				Program.Start ();
			else
				Program.Do (command);
		return output.ToString ();
	}

	/// <summary>The line that shows the object, or null where it is not shown.</summary>
	static string Line (string screen, string name) {
		// Matching "name (" keeps "Bullet" from matching "Bullet(Clone) (", and keeps any name
		// from matching a longer name that starts with it.
		return screen.Split ('\n').FirstOrDefault (line => line.StartsWith (name + " ("));
	}

	/// <summary>From the menu: earns coins in level 1, one a contact, and goes back to the menu.</summary>
	static string[] Earn (int coins) {
		// Earn(150) taps Level1 and hits Coin1 150 times. It then pauses with escape and taps
		// MenuYes, which is findable only in the now active pause menu, to return to level 0.
		return new[] { "tap Level1" }.Concat (Enumerable.Repeat ("hit Player Coin1", coins)).Concat (new[] { "key escape", "tap MenuYes" }).ToArray ();
	}

	static readonly string[] BuyBoth = { "tap Level2", "tap Buy2Yes", "tap Level3", "tap Buy3Yes" };

	[Fact]
	public void RunALevel () {
		var screen = Run ("tap Level1", "wait 1", "show");
		Assert.Contains ("level 1", screen);
		Assert.Contains ("Player (4.60, 0.00, 0.00) rot=(0, 90, 0) anim=Run1", screen);
		Assert.Equal ("Camera (-5.37, 4.00, -0.78) rot=(33, 90, 0)", Line (screen, "Camera"));
	}

	[Fact]
	public void ActByKeys () {
		Run ("tap Level1", "key space", "key 1");
		// Jump1 still shows 1.9 s after the keys and Run1 shows at 2.1 s, so the jump ends in
		// between.
		Assert.Contains ("anim=Jump1", Line (Do ("wait 1.9", "show"), "Player"));
		Assert.Contains ("anim=Run1", Line (Do ("wait 0.2", "show"), "Player"));
		var capsule = GameObject.Find ("Player").GetComponent<CapsuleCollider> ();
		// The slide shrinks the capsule to 0.5 by 0.01, and Run1 returns within 4.1 s with the
		// size back at 0.85 by 0.3.
		Assert.Contains ("anim=Slide1", Line (Do ("key 1", "key space", "show"), "Player"));
		Assert.Equal ((0.5f, 0.01f), (capsule.height, capsule.radius));
		Assert.Contains ("anim=Run1", Line (Do ("wait 4.1", "show"), "Player"));
		Assert.Equal ((0.85f, 0.3f), (capsule.height, capsule.radius));
		var attack = Line (Do ("key 2", "show"), "Player");
		Assert.Contains ("anim=Attak1", attack);
		Assert.NotEqual (attack, Line (Do ("wait 1", "show"), "Player"));
	}

	[Fact]
	public void Swipe () {
		// A down swipe made during the jump does not replace it, so Jump1 still shows at 1.9 s.
		Assert.Contains ("anim=Jump1", Line (Run ("tap Level1", "swipe SwipeArea up", "swipe SwipeArea down", "wait 1.9", "show"), "Player"));
		Assert.Contains ("anim=Slide1", Line (Do ("wait 0.2", "swipe SwipeArea down", "show"), "Player"));
		Assert.Contains ("anim=Run1", Line (Do ("swipe SwipeArea up", "wait 4.1", "show"), "Player"));
	}

	[Fact]
	public void Shoot () {
		Assert.Contains ("anim=Attak1", Line (Run ("tap Level1", "tap AttackButton", "tap AttackButton", "show"), "Player"));
		// No copy exists at 1.9 s; one appears by 2.0 s at x 10.32 and moves 1.80 in the next 6
		// frames, which is 0.30 a frame.
		Assert.Null (Line (Do ("wait 1.9", "show"), "Bullet(Clone)"));
		Assert.Equal ("Bullet(Clone) (10.32, 0.10, 0.00) rot=(0, 0, 90)", Line (Do ("wait 0.1", "show"), "Bullet(Clone)"));
		Assert.Equal ("Bullet(Clone) (12.12, 0.10, 0.00) rot=(0, 0, 90)", Line (Do ("wait 0.1", "show"), "Bullet(Clone)"));
		var screen = Do ("hit Bullet(Clone) Enemy", "show");
		Assert.Null (Line (screen, "Bullet(Clone)"));
		Assert.Null (Line (screen, "Enemy"));
		Assert.NotNull (Line (Do ("tap AttackButton", "wait 2.9", "show"), "Bullet(Clone)"));
		Assert.Null (Line (Do ("wait 0.1", "show"), "Bullet(Clone)"));
	}

	[Fact]
	public void Coins () {
		var screen = Run ("tap Level1", "hit Player Coin1", "wait 0.1", "show");
		Assert.Contains ("sound coinsound", screen);
		Assert.Contains ("text=\"COINS:1\"", Line (screen, "CoinDisplay"));
		Assert.Equal ("Coin1 (5.00, 0.70, 0.00) rot=(0, 40, 0)", Line (screen, "Coin1"));
		Assert.Contains ("cn=1", File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void Health () {
		// After one second the bar is already at 0.97. A Rock costs about 0.05 (0.97 to 0.92) and
		// is removed, the Enemy costs about 0.20 more, and a HealthPack gives about 0.20 back.
		Assert.Contains ("scale=0.97", Line (Run ("tap Level1", "wait 1", "show"), "HealthBar"));
		var screen = Do ("hit Player Rock", "show");
		Assert.Contains ("sound HitSound", screen);
		Assert.Contains ("scale=0.92", Line (screen, "HealthBar"));
		Assert.Null (Line (screen, "Rock"));
		Assert.NotNull (Line (screen, "Shield"));
		Assert.Contains ("scale=0.72", Line (Do ("hit Player Enemy", "show"), "HealthBar"));
		Assert.Contains ("scale=0.92", Line (Do ("hit Player HealthPack", "show"), "HealthBar"));
	}

	[Theory]
	[InlineData ("move Player 0 -3 0", false)]
	[InlineData ("hit Player Goal", true)]
	[InlineData ("wait 33.4", false)]
	public void EndOfARun (string end, bool congrats) {
		// Each row ends a run a different way: falling to y −3, touching the Goal (the only way
		// that shows Congrats), or waiting 33.4 s. PlaySound plays at once and EndSound only
		// within the next 0.5 s, after which the player's line no longer changes.
		var screen = Run ("tap Level1", end, "wait 0.1", "show");
		Assert.Null (Line (screen, "GameCanvas"));
		Assert.NotNull (Line (screen, "EndCanvas"));
		Assert.Equal (congrats, Line (screen, "Congrats") != null);
		Assert.Contains ("anim=Over1", Line (screen, "Player"));
		Assert.Contains ("sound PlaySound", screen);
		Assert.DoesNotContain ("sound EndSound", screen);
		screen = Do ("wait 0.5", "show");
		Assert.Contains ("sound EndSound", screen);
		Assert.Equal (Line (screen, "Player"), Line (Do ("wait 1", "show"), "Player"));
	}

	[Fact]
	public void Contacts () {
		var screen = Run ("tap Level1", "hit Player Trap", "wait 0.5", "show");
		Assert.Contains ("sound HitSound", screen);
		Assert.Null (Line (screen, "Model"));
		Assert.StartsWith ("Player (12.00,", Line (screen, "Player"));
		screen = Do ("hit Player Handy", "show");
		Assert.Contains ("sound PlaySound", screen);
		Assert.NotNull (Line (screen, "Effect1"));
		Assert.Contains ("anim=Run1", Line (Do ("key space", "hit Player Slope", "show"), "Player"));
	}

	[Fact]
	public void Pause () {
		var screen = Run ("tap Level1", "hover PauseButton", "show");
		Assert.NotNull (Line (screen, "PauseMenu"));
		Assert.Null (Line (screen, "GameCanvas"));
		Assert.Contains ("level 1", Do ("wait 0.1", "tap Restart"));
		Assert.Contains ("level 0", Do ("key escape", "tap MenuYes"));
		Assert.Contains ("level 1", Do ("tap Level1", "move Player 0 -3 0", "wait 0.1", "tap EndRestart"));
		// No wait is needed here, because the end canvas is already active after the frame the
		// move runs in.
		Assert.Contains ("level 0", Do ("move Player 0 -3 0", "tap EndMenu"));
	}

	[Fact]
	public void LevelSelect () {
		var screen = Run ("tap Level2", "tap Level3", "show");
		Assert.NotNull (Line (screen, "NoCoins"));
		Assert.NotNull (Line (screen, "Progress"));
		screen = Do (Earn (150).Append ("tap Level2").Append ("show").ToArray ());
		Assert.NotNull (Line (screen, "Buy2"));
		Assert.Null (Line (screen, "NoCoins"));
	}

	[Fact]
	public void BuyALevel () {
		// Level 2 costs 150 coins and level 3 costs 300, so each earned amount leaves 0 Coins
		// after its purchase.
		var screen = Run (Earn (150).Concat (new[] { "tap Level2", "tap Buy2Yes", "show" }).ToArray ());
		Assert.NotNull (Line (screen, "Info1"));
		Assert.NotNull (Line (screen, "Info2"));
		Assert.Null (Line (screen, "Buy2"));
		Assert.Null (Line (screen, "Lock2"));
		Assert.Contains ("text=\"0 Coins\"", Line (screen, "CoinText"));
		Assert.Contains ("level 2", Do ("tap Level2"));
		screen = Do (Earn (300).Concat (new[] { "tap Level3", "tap Buy3Yes", "show" }).ToArray ());
		Assert.Null (Line (screen, "Lock3"));
		Assert.Contains ("text=\"0 Coins\"", Line (screen, "CoinText"));
		Assert.Contains ("level 3", Do ("tap Level3"));
	}

	[Fact]
	public void SoundAndSavedProgress () {
		var screen = Run (Earn (1).Append ("tap Sound").Append ("show").ToArray ());
		Assert.Contains ("text=\"1 Coins\"", Line (screen, "CoinText"));
		Assert.NotNull (Line (screen, "SoundOff"));
		// With sound off, picking up a coin prints no sound line, and the setting and the second
		// coin survive the restart through the file.
		Assert.DoesNotContain ("\nsound ", Do ("tap Level1", "hit Player Coin1", "key escape", "tap MenuYes"));
		screen = Do ("start", "show");
		Assert.Contains ("text=\"2 Coins\"", Line (screen, "CoinText"));
		Assert.NotNull (Line (screen, "SoundOff"));
		Assert.Equal (new[] { "cn=2", "snd=1", "lck=0" }, File.ReadAllLines ("PlayerPrefs.txt"));
		Assert.NotNull (Line (Do ("tap Sound", "show"), "SoundOn"));
	}

	[Theory]
	[InlineData ("tap Exit")]
	[InlineData ("key escape")]
	public void Quit (string command) {
		Assert.EndsWith ("quit\n", Run (command));
		Assert.True (Application.quit);
	}

	[Fact]
	public void StorePages () {
		var pages = Run ("tap RateIt", "tap App1", "tap App2", "tap App3").Split ('\n').Where (line => line.StartsWith ("url https://play.google.com/store/apps/details?id="));
		Assert.Equal (4, pages.Distinct ().Count ());
	}

	[Fact]
	public void Enemy () {
		// The enemy idles until some point between 3.7 s and 3.9 s, then plays its enemy clip.
		Assert.Contains ("anim=idle", Line (Run ("tap Level1", "wait 3.7", "show"), "Enemy"));
		Assert.Contains ("anim=enemy", Line (Do ("wait 0.2", "show"), "Enemy"));
	}

	[Fact]
	public void Walker () {
		// Hercules starts at z 30 and covers 4.58 in 60 frames, and each turn trigger sets its
		// heading: 90, then 270.
		Assert.Equal ("Hercules (0.00, 0.00, 34.58)", Line (Run ("tap Level1", "wait 1", "show"), "Hercules"));
		Assert.Contains ("rot=(0, 90, 0)", Line (Do ("hit Hercules TurnA", "show"), "Hercules"));
		Assert.Contains ("rot=(0, 270, 0)", Line (Do ("hit Hercules TurnB", "show"), "Hercules"));
	}

	[Fact]
	public void Scenery () {
		var screen = Run ("tap Level1", "wait 1", "show");
		// After 60 frames the wheel has turned 61 degrees about z and the flag to 271 about y.
		// Down then sets the flag to 1, and a move of Frozen is undone within the frame the move
		// runs in.
		Assert.Equal ("Wheel (0.00, 0.00, 0.00) rot=(0, 0, 61)", Line (screen, "Wheel"));
		Assert.Equal ("Flag (0.00, 0.00, 0.00) rot=(0, 271, 0)", Line (screen, "Flag"));
		Assert.Null (Line (screen, "Hint"));
		screen = Do ("send Flag Down", "move Frozen 0 0 0", "show");
		Assert.Equal ("Flag (0.00, 0.00, 0.00) rot=(0, 1, 0)", Line (screen, "Flag"));
		Assert.Equal ("Frozen (3.00, 3.00, 3.00)", Line (screen, "Frozen"));
	}

	[Fact]
	public void LoadingDots () {
		Run ();
		// Loading is switched on directly. Its dots show one by one, with Dot2 on and Dot3 still
		// off at 0.6 s, and all are off again by 2.05 s while Loading stays on.
		GameObject.Find ("Level2").GetComponent<level2> ().loading.SetActive (true);
		var screen = Do ("wait 0.6", "show");
		Assert.NotNull (Line (screen, "Dot2"));
		Assert.Null (Line (screen, "Dot3"));
		screen = Do ("wait 1.45", "show");
		Assert.NotNull (Line (screen, "Loading"));
		Assert.Null (Line (screen, "Dot1"));
	}

	[Fact]
	public void AnActionAskedForDuringAnotherWaitsForItAndNoneFollowsGameOver () {
		// A down swipe during a jump waits for the jump and shows as Slide1 by 2.1 s. After a game
		// over, space, 1 and 2 change nothing.
		Assert.Contains ("anim=Jump1", Line (Run ("tap Level1", "key space", "swipe SwipeArea down", "wait 1.9", "show"), "Player"));
		Assert.Contains ("anim=Slide1", Line (Do ("wait 0.2", "show"), "Player"));
		Assert.Contains ("anim=Over1", Line (Run ("tap Level1", "move Player 0 -3 0", "wait 0.1", "key space", "key 1", "key 2", "show"), "Player"));
	}

	[Fact]
	public void ASwipeReleaseActsOncePerPressAndNotWithoutAVerticalMove () {
		Assert.Contains ("anim=Run1", Line (Run ("tap Level1", "tap SwipeArea", "show"), "Player"));
		Assert.Contains ("anim=Jump1", Line (Do ("swipe SwipeArea up", "show"), "Player"));
		// This is a release with no press before it. Setting Input directly and sending OnMouseUp
		// in one frame must not start a slide, so Run1 shows once the jump is over.
		Input.buttonUp = true;
		Input.mousePosition = new Vector3 (0, -100, 0);
		Do ("send SwipeArea OnMouseUp");
		Assert.Contains ("anim=Run1", Line (Do ("wait 2.1", "show"), "Player"));
	}

	[Fact]
	public void LockLevelsDecideWhatATapBuys () {
		// 450 coins are not enough to offer Buy3 before level 2 is bought. BuyBoth then spends 150
		// + 300, leaving 0, and a forced second tap on Buy3Yes keeps the coins at 0.
		var screen = Run (Earn (450).Concat (new[] { "tap Level3", "show" }).ToArray ());
		Assert.NotNull (Line (screen, "Progress"));
		Assert.Null (Line (screen, "Buy3"));
		Do (BuyBoth);
		GameObject.Find ("Level3").GetComponent<level3> ().buy.SetActive (true);
		Assert.Contains ("text=\"0 Coins\"", Line (Do ("tap Buy3Yes", "show"), "CoinText"));
	}

	[Fact]
	public void HealthStopsAtFullAndAPausedEndPlaysNoSound () {
		// A HealthPack at full health keeps the bar at 1.00, and a fall while paused still ends
		// the run but plays no sound.
		Assert.Contains ("scale=1.00", Line (Run ("tap Level1", "hit Player HealthPack", "show"), "HealthBar"));
		var screen = Do ("key escape", "move Player 0 -3 0", "wait 1", "show");
		Assert.NotNull (Line (screen, "EndCanvas"));
		Assert.DoesNotContain ("\nsound ", screen);
	}

	[Fact]
	public void TheFallLimitIsDeeperInLevel3 () {
		// The fall limit lies between −2.4 and −3 in level 1, where EndOfARun ends at −3, and
		// between −3 and −6 in level 3.
		Assert.Null (Line (Run ("tap Level1", "move Player 0 -2.4 0", "show"), "EndCanvas"));
		Run (Earn (450).Concat (BuyBoth).Append ("tap Level3").ToArray ());
		Assert.Null (Line (Do ("move Player 0 -3 0", "show"), "EndCanvas"));
		Assert.NotNull (Line (Do ("move Player 0 -6 0", "show"), "EndCanvas"));
	}

	[Fact]
	public void AFirstStartHasNoCoinsSoundOnAndOnlyLevel1Open () {
		var screen = Run ("show");
		Assert.Contains ("text=\"0 Coins\"", Line (screen, "CoinText"));
		Assert.NotNull (Line (screen, "SoundOn"));
		Assert.NotNull (Line (screen, "Lock2"));
		Assert.NotNull (Line (screen, "Lock3"));
	}

	[Fact]
	public void NothingMovesWhilePaused () {
		var moving = new[] { "Player", "Camera", "Hercules" };
		var paused = Run ("tap Level1", "key escape", "show");
		var later = Do ("wait 1", "show");
		// While paused, a second of frames leaves the player, camera and Hercules lines unchanged;
		// after Resume, each of them moves.
		Assert.All (moving, name => Assert.Equal (Line (paused, name), Line (later, name)));
		var resumed = Do ("tap Resume", "wait 1", "show");
		Assert.All (moving, name => Assert.NotEqual (Line (later, name), Line (resumed, name)));
	}
}
