/*
 * Sets the shared AdsManager's AdMob interstitial and Unity Ads IDs in Awake before initializing
 * it; callUnityAds and AdmobInterstital show ads through that same shared object.
 */
using UnityEngine;

public class adsShow : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		AdsManager adsManager = AdsManager.SharedObject ();
		adsManager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		adsManager.UnityAdsId="YOUR_UNITY_ADS_ID";

		adsManager.Initialize ();
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void callUnityAds(){
		AdsManager.SharedObject ().ShowUnityADS ();
	}

	public void AdmobInterstital(){
		AdsManager.SharedObject ().ShowAdmobInterstitial ();
	}
}
