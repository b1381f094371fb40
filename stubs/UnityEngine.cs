// Stands in for the Unity engine's API, not rebuilt here: only what src/ and the start call. What a
// player would see or hear is printed, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {

	public record struct Vector2 ( float x, float y );

	public record struct Vector3 ( float x, float y, float z ) {
		public override string ToString () {
			return FormattableString.Invariant ( $"({x}, {y}, {z})" );
		}
	}

	public enum KeyCode { None, Escape }

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Random {
		public static int Range ( int min, int max ) {
			return System.Random.Shared.Next ( min, max );
		}
	}

	public class GameObject {
		// The loaded scene's objects.
		internal static List<GameObject> scene = new ();
		List<Component> components = new ();
		public string name;
		public bool activeSelf { get; private set; }

		public GameObject ( string name, bool active = true ) {
			this.name = name;
			activeSelf = active;
			scene.Add ( this );
		}

		public static GameObject Find ( string name ) {
			return scene.Find ( o => o.activeSelf && o.name == name );
		}

		public void SetActive ( bool value ) {
			if ( value != activeSelf ) {
				Console.WriteLine ( name + ( value ? " shown" : " hidden" ) );
			}
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add ( component );
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		// The script's own method, private ones too, as the engine's SendMessage finds it.
		internal MethodInfo Method ( string name ) {
			return GetType ().GetMethod ( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
		}

		public void Invoke ( string name, float delay ) {
			// Blocks the thread for delay seconds and then calls the method at once, unlike Unity,
			// which returns at once and calls the method later.
			Thread.Sleep ( (int) ( delay * 1000 ) );
			Method ( name ).Invoke ( this, null );
		}
	}

	public class AudioClip ( string name ) {
		public string name = name;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			PlayOneShot ( clip );
		}

		public void PlayOneShot ( AudioClip clip ) {
			Console.WriteLine ( "sound " + clip.name + " at volume " + AudioListener.volume );
		}
	}

	public class RectTransform : Component {
		public Vector2 anchoredPosition;
	}

	// Kept in playerprefs.txt, one key=value a line.
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";

		static Dictionary<string, int> Load () {
			var prefs = new Dictionary<string, int> ();
			foreach ( string line in File.Exists ( file ) ? File.ReadAllLines ( file ) : new string[0] ) {
				string[] pair = line.Split ( '=' );
				prefs[pair[0]] = int.Parse ( pair[1] );
			}
			return prefs;
		}

		public static bool HasKey ( string key ) {
			return Load ().ContainsKey ( key );
		}

		public static int GetInt ( string key ) {
			return Load ().GetValueOrDefault ( key );
		}

		public static void SetInt ( string key, int value ) {
			var prefs = Load ();
			prefs[key] = value;
			File.WriteAllLines ( file, prefs.Select ( pair => pair.Key + "=" + pair.Value ) );
		}
	}

	public static class Application {
		public static bool isPlaying;
		// The scene that the start loads next.
		internal static string next;

		public static void LoadLevel ( string name ) {
			Console.WriteLine ( "load " + name );
			next = name;
		}

		public static void Quit () {
			Console.WriteLine ( "quit" );
			isPlaying = false;
		}

		public static void OpenURL ( string url ) {
			Console.WriteLine ( "open " + url );
		}
	}

	public static class Input {
		// The key pressed in this frame.
		internal static KeyCode down;

		public static bool GetKeyDown ( KeyCode key ) {
			return key == down;
		}
	}

}

namespace UnityEngine.UI {

	public class Button : Component {
		public bool interactable = true;
	}

}
