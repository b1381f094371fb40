/*
 * Runs the game through Host.Run with the progress written to playerprefs.txt and a list of taps,
 * one per line, and then checks the printed lines, the prefs file or the objects left in the
 * scene. Play writes the file, sets the listener volume and captures the console before each run,
 * so every test starts from the progress it names.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one class, so the tests run one at a time.
public class GameTests {

	// Starts the game on the progress given with the taps; returns what it printed.
	static string Play ( string prefs, string taps, float volume = 1 ) {
		File.WriteAllText ( "playerprefs.txt", prefs );
		AudioListener.volume = volume;
		var printed = new StringWriter ();
		// Host and the stubs all print with Console.WriteLine, so this captures every line of the
		// run.
		Console.SetOut ( printed );
		Host.Run ( new StringReader ( taps ) );
		return printed.ToString ();
	}

	[Fact]
	public void StartSeedsProgressShowsTheIconWhileMutedAndAdsOnceThereIsProgress () {
		// With no taps, the first ReadLine gives null, so the run ends right after 0Main has
		// loaded and started.
		Assert.Equal ( "load 0Main\n", Play ( "", "" ) );
		Assert.Equal ( "HippogriffLock=1\nHippogriffLast=0\n", File.ReadAllText ( "playerprefs.txt" ) );
		Assert.Equal ( "load 0Main\nSoundX shown\nad shown\n", Play ( "HippogriffLock=2", "", 0 ) );
	}

	[Fact]
	public void TheRoarSoundsLaterAndSoundMutesAnyVolumeAndUnmutesToFull () {
		var clock = System.Diagnostics.Stopwatch.StartNew ();
		Assert.EndsWith ( "SoundX shown\nsound roar at volume 0\nSoundX hidden\nsound roar at volume 1\n", Play ( "", "ChangeSound\nWolfRoar\nChangeSound\nWolfRoar", 0.5f ) );
		// The stubbed Invoke sleeps before it calls, so the delay before the roar shows only in
		// the elapsed time.
		Assert.True ( clock.ElapsedMilliseconds >= 600 );
	}

	[Theory]
	[InlineData ( "GoLevels\nEscape", "load 0Main\n" )]
	[InlineData ( "MoreGames", "open market://search?q=pub:ixrono\n" )]
	[InlineData ( "ExitGame\nWolfRoar", "quit\n" )]
	[InlineData ( "GoLevels\nGoLevel 2", "Area1 shown\nlocked\n" )]
	[InlineData ( "GoLevels\nGoLevel 1\nDesertPos 2", "load Level1\n(332.35, 13.69, 533.91)\n" )]
	[InlineData ( "GoLevels\nGoLevel 1\nDesertDir 0", "load Level1\n32\n" )]
	[InlineData ( "GoLevels\nGoLevel 1\nVillagePos 7", "load Level1\n(232.55, 18.5, 293.11)\n" )]
	public void TapsEndIn ( string taps, string last ) {
		// Only the tail is checked: after ExitGame, isPlaying is false, so Load returns false and
		// the WolfRoar line is never read.
		Assert.EndsWith ( last, Play ( "", taps ) );
	}

	[Theory]
	[InlineData ( 6, "Text6 shown\nLock7 shown\n", "Area1 shown\n" )]
	[InlineData ( 7, "Text7 shown\nLock8 shown\n", "Area2 shown\n" )]
	public void LevelSelectOpensWhatIsUnlocked ( int levelLock, string unlocked, string area ) {
		// Set to 0 first so that the check for 1 shows the run reset it.
		Time.timeScale = 0;
		string printed = Play ( "HippogriffLock=" + levelLock, "GoLevels" );
		Assert.Equal ( 1, Time.timeScale );
		Assert.Contains ( "sound click at volume 1\nload 1Levels\n", printed );
		Assert.Contains ( unlocked, printed );
		Assert.EndsWith ( area, printed );
	}

	[Fact]
	public void ChoosingAnAreaMovesTheBorderAndTheOpenAreaTakesNoTap () {
		string printed = Play ( "", "GoLevels\nSetArea 1\nSetArea 1" );
		// The second SetArea 1 prints nothing, because the assertion ends at Area2 shown.
		Assert.EndsWith ( "Area1 shown\nsound click at volume 1\nArea1 hidden\nArea2 shown\n", printed );
		// Find still works after the run because the scene list keeps the last loaded scene, whose
		// root object bears the scene's name.
		Assert.Equal ( new Vector2 ( 200, 75 ), GameObject.Find ( "1Levels" ).GetComponent<Levels> ().border.anchoredPosition );
	}

	[Theory]
	[InlineData ( 5, "Level2" )]
	[InlineData ( 6, "Level3" )]
	[InlineData ( 7, "Level1" )]
	public void StartingALevelLoadsItsScene ( int level, string scene ) {
		Assert.EndsWith ( "sound click at volume 1\nload " + scene + "\n", Play ( "HippogriffLock=12", "GoLevels\nGoLevel " + level ) );
		Assert.Contains ( "HippogriffLast=" + level + "\n", File.ReadAllText ( "playerprefs.txt" ) );
	}

	[Fact]
	public void CoinsAreShownOnceAndLeaveTheList () {
		// Each dot matches any coin number and the $ allows nothing after, so exactly two coins
		// are shown.
		Assert.Matches ( "load Level1\nCoin. shown\nCoin. shown\n$", Play ( "", "GoLevels\nGoLevel 1\nEnableCoins 2" ) );
		var coins = GameObject.Find ( "Level1" ).GetComponent<GamePositions> ().coins;
		// Five hidden coins are made and two are enabled, which leaves 5 - 2 = 3 in the list, all
		// still hidden.
		Assert.Equal ( 3, coins.Count );
		Assert.DoesNotContain ( coins, coin => coin.activeSelf );
	}

}
