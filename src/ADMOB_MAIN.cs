using UnityEngine;

public class ADMOB_MAIN : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Must run before createBanner, which depends on the initialized plugin.
		AdMobAndroid.init("YOUR_ADMOB_BANNER_AD_UNIT_ID");
		AdMobAndroid.createBanner(AdMobAndroidAd.SMART_BANNER, AdMobAdPlacement.BOTTOM_CENTER);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
