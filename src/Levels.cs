/*
 * Level select screen: it unlocks buttons from the saved progress value, switches between two area
 * panels and loads the scene for a chosen level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levels : MonoBehaviour {

	private int levelLock;
	public RectTransform border;
	private int activeArea = 0;
	public GameObject[] areas;
	public Button[] levelButtons;
	public GameObject[] levelTexts;
	public GameObject[] locks;
	private AudioSource sounder;

	void Start () {
		Time.timeScale = 1.0f;
		levelLock = PlayerPrefs.GetInt ( "HippogriffLock" );
		// Button i is for level i+1; a saved lock of 3 enables buttons 0 to 2 and shows locks on
		// the rest. All three arrays need 12 entries.
		for ( int i = 0; i < 12; i++ ) {
			if ( levelLock < i+1 ) {
				levelButtons[i].interactable = false;
				locks[i].SetActive ( true );
			} else {
				levelTexts[i].SetActive ( true );
			}
		}
		if ( levelLock > 6 ) {
			SetAreaLast ( 1 );
		} else {
			SetAreaLast ( 0 );
		}
		sounder = GetComponent<AudioSource> ();
	}

	void Update () {
		if ( Input.GetKeyDown ( KeyCode.Escape ) ) {
			Application.LoadLevel ( "0Main" );
		}
	}

	public void SetArea ( int i ) {
		if ( i == activeArea ) {
			return;
		}
		sounder.Play ();
		SetAreaLast ( i );
	}
	private void SetAreaLast ( int i ) {
		border.anchoredPosition = new Vector2 ( ( i == 0 ? -200 : 200 ), 75 );
		// The old area is hidden before the new one is shown, so at Start area 0 is hidden and
		// shown again.
		areas[activeArea].SetActive ( false );
		areas[i].SetActive ( true );
		activeArea = i;
	}

	public void GoLevel ( int i ) {
		sounder.Play ();
		PlayerPrefs.SetInt ( "HippogriffLast", i );
		int level = 1;
		// Levels cycle through three scenes: 1, 4, 7 and 10 load Level1, 8 loads Level2 and 12
		// loads Level3.
		if ( i == 2 || i == 5 || i == 8 || i == 11 ) {
			level = 2;
		} else if ( i == 3 || i == 6 || i == 9 || i == 12 ) {
			level = 3;
		}
		Application.LoadLevel ( "Level" + level );
	}

}
