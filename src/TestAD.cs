/*
 * Requests an interstitial ad on start, then a coroutine checks once per frame until it is ready
 * and displays it.
 */
using UnityEngine;
using System.Collections;

public class TestAD : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		int AD_rate = Random.Range(0,100);
		
		AdMobAndroid.requestInterstital( "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID" );
		StartCoroutine( "ReceiveAD" );
	}
	
	
	IEnumerator ReceiveAD() {
		while( !AdMobAndroid.isInterstitalReady() )
			yield return null;
		AdMobAndroid.displayInterstital();
	}

}
