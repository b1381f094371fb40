/*
 * Turns on randomly chosen coins and holds three fixed lookup tables: Desert, Rocks and Village.
 * Each table has a Pos method that returns a Vector3 and a Dir method that returns a float, and
 * callers pair them by using the same index i. Only i from 1 to 6 matches a case, and any other
 * value gets the table's default.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePositions : MonoBehaviour {

	/// <summary>
	/// Pool of coins still available; EnableCoins removes every coin it activates, so the list
	/// shrinks across calls.
	/// </summary>
	public List<GameObject> coins;

	public void EnableCoins ( int count ) {
		for ( int i = 0; i < count; i++ ) {
			// Integer Random.Range excludes the upper bound, so the index fits the current list;
			// count must not exceed coins.Count.
			int random = Random.Range( 0, coins.Count );
			coins[random].SetActive( true );
			// Removing the chosen coin stops it being picked twice; with 5 coins and count 3, two
			// stay for later calls.
			coins.Remove( coins[random] );
		}
	}

	public Vector3 DesertPos ( int i ) {
		switch ( i ) {
			case 1:
				return new Vector3 ( 371.27f, 13.68f, 501.37f );
			case 2:
				return new Vector3 ( 332.35f, 13.69f, 533.91f );
			case 3:
				return new Vector3 ( 349.20f, 11.49f, 580.39f );
			case 4:
				return new Vector3 ( 408.03f, 15.82f, 614.34f );
			case 5:
				return new Vector3 ( 459.69f, 10.74f, 583.31f );
			case 6:
				return new Vector3 ( 365.36f, 12.73f, 522.27f );
		}
		return new Vector3 ( 317.19f, 8.43f, 556.97f );
	}
	/// <summary>
	/// Lined up with DesertPos by index: i = 3 gives 128 with the third position.
	/// </summary>
	public float DesertDir ( int i ) {
		switch ( i ) {
			case 1:
				return 0.0f;
			case 2:
				return 17.0f;
			case 3:
				return 128.0f;
			case 4:
				return 175.0f;
			case 5:
				return 260.0f;
			case 6:
				return 29.0f;
		}
		return 32.0f;
	}

	public Vector3 RocksPos ( int i ) {
		switch ( i ) {
			case 1:
				return new Vector3 ( 114.06f, 4.39f, 246.07f );
			case 2:
				return new Vector3 ( 184.44f, 36.83f, 166.52f );
			case 3:
				return new Vector3 ( 300.32f, 7.26f, 116.89f );
			case 4:
				return new Vector3 ( 323.81f, 8.94f, 281.31f );
			case 5:
				return new Vector3 ( 228.09f, 3.49f, 305.08f );
			case 6:
				return new Vector3 ( 267.62f, 17.50f, 247.53f );
		}
		return new Vector3 ( 336.53f, 9.82f, 321.99f );
	}
	public float RocksDir ( int i ) {
		switch ( i ) {
			case 1:
				return 41.0f;
			case 2:
				return 32.0f;
			case 3:
				return 23.0f;
			case 4:
				return 278.0f;
			case 5:
				return 315.0f;
			case 6:
				return 290.0f;
		}
		return 211.0f;
	}

	public Vector3 VillagePos ( int i ) {
		switch ( i ) {
			case 1:
				return new Vector3 ( 180.84f, 13.42f, 207.67f );
			case 2:
				return new Vector3 ( 222.44f, 17.62f, 299.86f );
			case 3:
				return new Vector3 ( 141.37f, 19.83f, 322.17f );
			case 4:
				return new Vector3 ( 75.93f, 19.82f, 265.97f );
			case 5:
				return new Vector3 ( 140.38f, 18.94f, 162.62f );
			case 6:
				return new Vector3 ( 224.12f, 24.04f, 196.63f );
		}
		return new Vector3 ( 232.55f, 18.50f, 293.11f );
	}
	public float VillageDir ( int i ) {
		switch ( i ) {
			case 1:
				return 339.0f;
			case 2:
				return 230.0f;
			case 3:
				return 201.0f;
			case 4:
				return 118.0f;
			case 5:
				return 27.0f;
			case 6:
				return 13.0f;
		}
		return 266.0f;
	}

}
