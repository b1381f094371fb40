// Stands in for the ad service, which is not rebuilt here: Show shows no ad and only says so.
using UnityEngine;

public class Ads : MonoBehaviour {

	public void Show () {
		System.Console.WriteLine ( "ad shown" );
	}

}
