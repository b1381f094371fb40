// Plays the engine's part, which is not rebuilt here: builds each scene in code, starts its script
// and hands it the player's taps, one a line, each one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

	static MonoBehaviour script;
	// The scene's buttons, by the tap that they send.
	static Dictionary<string, Button> buttons = new ();

	static void Main () {
		Run ( Console.In );
	}

	public static void Run ( TextReader taps ) {
		Application.isPlaying = true;
		Application.LoadLevel ( "0Main" );
		for ( string tap; Load () && ( tap = taps.ReadLine () ) != null; ) {
			string[] words = tap.Split ( ' ' );
			var method = script.Method ( words[0] );
			Input.down = ( tap == "Escape" ? KeyCode.Escape : KeyCode.None );
			try {
				if ( buttons.TryGetValue ( tap, out Button button ) && !button.interactable ) {
					Console.WriteLine ( "locked" );
				} else if ( method != null && method.IsPublic ) {
					object result = method.Invoke ( script, words.Skip ( 1 ).Select ( word => (object) int.Parse ( word ) ).ToArray () );
					if ( result != null ) {
						Console.WriteLine ( result );
					}
				} else if ( Input.down == KeyCode.None ) {
					Console.WriteLine ( "no tap " + tap );
				}
				script.Method ( "Update" )?.Invoke ( script, null );
			} catch ( Exception e ) {
				// As in the engine, an error is logged and the game goes on.
				Console.WriteLine ( ( e.InnerException ?? e ).Message );
			}
		}
	}

	// Loads the scene that a script asked for, if any; false once the game has quit.
	static bool Load () {
		string name = Application.next;
		if ( name == null || !Application.isPlaying ) {
			return Application.isPlaying;
		}
		Application.next = null;
		GameObject.scene.Clear ();
		buttons.Clear ();
		GameObject root = new GameObject ( name );
		root.AddComponent<AudioSource> ().clip = new AudioClip ( "click" );
		if ( name == "0Main" ) {
			Main main = root.AddComponent<Main> ();
			main.roar = new AudioClip ( "roar" );
			main.soundX = new GameObject ( "SoundX", false );
			new GameObject ( "Ads" ).AddComponent<Ads> ();
			script = main;
		} else if ( name == "1Levels" ) {
			Levels levels = root.AddComponent<Levels> ();
			levels.border = new GameObject ( "Border" ).AddComponent<RectTransform> ();
			levels.areas = Hidden ( "Area", 2 );
			levels.levelTexts = Hidden ( "Text", 12 );
			levels.locks = Hidden ( "Lock", 12 );
			levels.levelButtons = new Button[12];
			for ( int i = 0; i < 12; i++ ) {
				levels.levelButtons[i] = buttons["GoLevel " + ( i + 1 )] = new GameObject ( "Button" + ( i + 1 ) ).AddComponent<Button> ();
			}
			script = levels;
		} else {
			GamePositions positions = root.AddComponent<GamePositions> ();
			positions.coins = Hidden ( "Coin", 5 ).ToList ();
			script = positions;
		}
		script.Method ( "Start" )?.Invoke ( script, null );
		return true;
	}

	static GameObject[] Hidden ( string name, int count ) {
		return Enumerable.Range ( 1, count ).Select ( i => new GameObject ( name + i, false ) ).ToArray ();
	}

}
