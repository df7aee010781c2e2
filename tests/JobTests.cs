using System;
using System.IO;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	/// <summary>Starts the game with no saved progress, runs the commands and returns what they print.</summary>
	static string Run (params string[] commands) {
		File.Delete ("PlayerPrefs.txt");
		return Continue (commands);
	}

	/// <summary>Starts the game again on what was saved, runs the commands and returns what they print.</summary>
	static string Continue (params string[] commands) {
		var output = new StringWriter ();
		Console.SetOut (output);
		Program.Start ();
		foreach (var command in commands)
			Program.Do (command);
		return output.ToString ();
	}

	[Fact]
	public void RunALevel () {
		var screen = Run ("tap Level1", "wait 1", "show");
		Assert.Contains ("level 1", screen);
		Assert.Contains ("Player (4.60, 0.00, 0.00) rot=(0, 90, 0) anim=Run1", screen);
	}
}
