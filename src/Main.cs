/*
 * Main menu: it seeds the progress keys on first run, shows ads once a level beyond the first is
 * unlocked, and toggles global audio.
 */
using UnityEngine;

public class Main : MonoBehaviour {

	private AudioSource sounder;
	public AudioClip roar;
	public GameObject soundX;

	void Start () {
	
		if ( !PlayerPrefs.HasKey ( "HippogriffLock" ) ) {
			PlayerPrefs.SetInt ( "HippogriffLock", 1 );
			PlayerPrefs.SetInt ( "HippogriffLast", 0 );
		}

		sounder = GetComponent<AudioSource> ();

		SetSoundIcon ();

		int levelLock = PlayerPrefs.GetInt ( "HippogriffLock" );
		if ( levelLock > 1 ) {
			GameObject.Find ( "Ads" ).GetComponent<Ads> ().Show ();
		}
	
	}

	public void GoLevels () {
		sounder.Play ();
		Application.LoadLevel ( "1Levels" );
	}

	public void ExitGame () {
		Application.Quit ();
	}

	public void MoreGames () {
		Application.OpenURL ( "market://search?q=pub:ixrono" );
	}

	public void WolfRoar () {
		// Invoke looks the method up by name, so renaming WolfRoarS silences the roar.
		Invoke ( "WolfRoarS", 0.3f );
	}
	private void WolfRoarS () {
		sounder.PlayOneShot ( roar );
	}

	public void ChangeSound () {
		// Any nonzero volume becomes 0, and 0 becomes 1.
		AudioListener.volume = ( AudioListener.volume == 0.0f ? 1 : 0 );
		SetSoundIcon ();
	}
	private void SetSoundIcon () {
		soundX.SetActive ( AudioListener.volume == 0.0f );
	}

}
