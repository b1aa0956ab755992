/*
 * Runs the example game on the stub engine and checks what it prints. Play boots a fresh game
 * through Game.Start, which resets the build list, PlayerPrefs, volume and timeScale, so no test
 * sees another's saved levels. Play then types each command and returns only the last command's
 * printout, and Printed captures that printout by swapping the console writer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game from its main menu and types taps, as a player does at the example.
public class MenuTests
{
	/// <summary>
	/// Rect prints with invariant two-decimal fields, so this prefix matches a "More Games" button
	/// drawn at the top-left corner, whatever its size.
	/// </summary>
	const string cornerMoreGames = "button \"More Games\" (x:0.00, y:0.00";
	/// <summary>
	/// Scene n+1 holds Level n. Play reaches scene 1, "1" opens Level 1 (scene 2), and two clears
	/// with Next Level reach Level 3 (scene 4).
	/// </summary>
	static readonly string[] onLevel3 = { "Play", "1", "clear", "Next Level", "clear", "Next Level" };

	// Starts the game, types the commands, and returns what the last one printed.
	static string Play (params string[] commands)
	{
		// With no commands, the boot screen of scene 0 is what Play returns.
		string printed = Printed (Game.Start);
		foreach (string command in commands)
			printed = Printed (() => Game.Command (command));
		return printed;
	}

	static string Printed (Action run)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		run ();
		return output.ToString ();
	}

	[Fact]
	public void MainMenuPlaysOpensLinksAndKeepsOneMusic ()
	{
		Assert.StartsWith ("Scene 1 LevelSelection", Play ("Play"));
		Assert.StartsWith ("OpenURL http://zalnetor.com/", Play ("More Games"));
		Assert.StartsWith ("OpenURL https://play.google.com/store/apps/details?id=com.ZalneTor.ToonParking", Play ("300 560"));
		string third = Play ("Play", "Back", "Play", "Back");
		Assert.StartsWith ("Scene 0 MainMenu", third);
		// After two round trips to level selection, exactly one mute texture is drawn.
		Assert.Single (Regex.Matches (third, "\"ButtonMute\""));
	}

	[Fact]
	public void LevelSelectionOpensOnlyLevelOneWithNothingSaved ()
	{
		// Nothing is saved after a fresh start, so "1" is the only numbered button drawn.
		Assert.Equal (new[] { "1" }, Regex.Matches (Play ("Play"), "button \"(\\d+)\"").Select (m => m.Groups[1].Value));
		Assert.StartsWith ("Scene 2 Level 1", Play ("Play", "1"));
		Assert.StartsWith ("Scene 1 LevelSelection", Play ("Play", "560 130"));
		Assert.StartsWith ("Scene 0 MainMenu", Play ("Play", "Back"));
	}

	[Fact]
	public void CrashedScreenRetriesTheLevelOrGoesToMainMenu ()
	{
		Assert.Contains ("Crashed", Play (onLevel3.Append ("crash").ToArray ()));
		string retried = Play (onLevel3.Append ("crash").Append ("Retry").ToArray ());
		Assert.StartsWith ("Scene 4 Level 3", retried);
		Assert.DoesNotContain ("Crashed", retried);
		Assert.StartsWith ("Scene 0 MainMenu", Play (onLevel3.Append ("crash").Append ("Main Menu").ToArray ()));
	}

	[Fact]
	public void ClearedScreenLeadsToTheNextLevelUntilTheLast ()
	{
		Assert.Contains ("Cleared Level 1", Play ("Play", "1", "clear"));
		Assert.StartsWith ("Scene 3 Level 2", Play ("Play", "1", "clear", "Next Level"));
		// Nine clear and Next Level pairs move from Level 1 to Level 10, which is scene 11.
		string[] toLevel10 = new[] { "Play", "1" }.Concat (Enumerable.Repeat (new[] { "clear", "Next Level" }, 9).SelectMany (c => c)).ToArray ();
		string last = Play (toLevel10.Append ("clear").ToArray ());
		Assert.StartsWith ("Scene 11 Level 10", last);
		Assert.Contains ("Cleared All Levels", last);
		Assert.DoesNotContain ("Next Level", last);
	}

	[Fact]
	public void ClearingALevelOpensTheNextAndClearingItAgainClosesNone ()
	{
		string tiles = Play ("Play", "1", "clear", "Main Menu", "Play");
		Assert.Contains ("button \"2\"", tiles);
		Assert.DoesNotContain ("button \"3\"", tiles);
		string[] clearAgain = { "clear", "Main Menu", "Play", "1", "clear", "Main Menu", "Play" };
		Assert.Contains ("button \"4\"", Play (onLevel3.Concat (clearAgain).ToArray ()));
	}

	[Fact]
	public void MuteButtonTogglesTheVolumeAndShowsMoreGamesOnLevels ()
	{
		// Run prints "Volume" only when AudioListener.volume changed since the last screen.
		string muted = Play ("1260 20");
		Assert.Contains ("Volume 0", muted);
		Assert.Contains ("\"ButtonUnmute\"", muted);
		string unmuted = Play ("1260 20", "1260 20");
		Assert.Contains ("Volume 1", unmuted);
		Assert.Contains ("\"ButtonMute\"", unmuted);
		Assert.DoesNotContain (cornerMoreGames, Play ());
		Assert.DoesNotContain (cornerMoreGames, Play ("Play"));
		Assert.Contains (cornerMoreGames, Play ("Play", "1"));
		Time.timeScale = 0;
		// This calls Printed, not Play, because Game.Start would set timeScale back to 1. The
		// command runs on the Level 1 left by the previous Play.
		Assert.DoesNotContain (cornerMoreGames, Printed (() => Game.Command ("640 700")));
	}
}
