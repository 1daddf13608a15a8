/*
 * Sets up ad providers when the object wakes: it writes placeholder IDs and a top-banner flag into
 * the shared AdsManager, initializes it, starts Heyzap and fetches its interstitial and rewarded
 * ads. The public methods then each show or hide one ad type, calling either Heyzap directly or
 * AdsManager.
 */
using UnityEngine;

using UnityEngine.UI;
using Heyzap;

public class MediationADS : MonoBehaviour {
	AdsManager manager;

	// Use this for initialization
	void Awake () {
		manager = AdsManager.SharedObject ();

		// The IDs and banner flag are all assigned before Initialize is called.
		manager.admobBannerID = "YOUR_ADMOB_BANNER_ID";
		manager.showBannerAtTop = true;

		manager.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";

		manager.UnityAdsId = "YOUR_UNITY_ADS_ID";

		manager.HeyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";

		manager.Initialize ();

		// Heyzap is started before the two Fetch calls below.
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",0);
		
		HZInterstitialAd.Fetch();

		HZIncentivizedAd.Fetch();
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void MediationAD(){
		HeyzapAds.ShowMediationTestSuite();
	}

	public void InterstitialAD(){

		HZInterstitialAd.Show ();
	}
	public void mediationRewardedVideoAD(){

		HZIncentivizedAd.Show();
	}

	public void Mediationbanner(){
		HZBannerShowOptions options = new HZBannerShowOptions();
		// Places the Heyzap banner at the top of the screen.
		options.Position = HZBannerShowOptions.POSITION_TOP;
		HZBannerAd.ShowWithOptions(options);
	}
	public void HideMediationbanner(){
		HZBannerAd.Hide();
	}

	public void virtualSkyAdsFtn(){
		
		// Loads the scene named "adScene" by name.
		Application.LoadLevel ("adScene");
	
	}

	public void AdmobInterstital(){

		// These methods fetch the shared AdsManager again instead of using the manager field.
		AdsManager.SharedObject ().ShowAdmobInterstitial ();
	}
	public void HideAdmobInterstitial(){
		
		AdsManager.SharedObject ().HideAdmobInterstitial ();
	}
	public void Admobbanner(){

		AdsManager.SharedObject ().ShowBanner ();
	}
	public void HideAdmobbanner(){
		
		AdsManager.SharedObject ().HideBanner ();
	}

	public void ChartboostInterstital(){

		AdsManager.SharedObject ().ShowChartboostInterstitial ();
	}

	public void LeadboltInterstital(){

		AdsManager.SharedObject ().ShowLeadboltInterstitial ();
	}

	public void HeyzapInterstital(){
		
		AdsManager.SharedObject ().ShowHeyzapInterstitial ();
	}

	public void unityAd(){

		AdsManager.SharedObject ().ShowUnityADS ();
	
	}


}
