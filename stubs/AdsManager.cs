// Stand-in for the AdsManager ad-mediation plug-in (AdMob, Unity Ads, Chartboost, Leadbolt, Heyzap):
// no ad service is reachable here, so each call is kept as state and logged, and nothing is shown.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager
{
	static AdsManager shared;

	public string admobBannerID, admobIntertitialID, UnityAdsId, HeyzapPublisherID;
	public bool showBannerAtTop, initialized, bannerShowing;
	/// <summary>The ads asked for, in order.</summary>
	public readonly List<string> shown = new List<string> ();

	public static AdsManager SharedObject ()
	{
		if (shared == null) shared = new AdsManager ();
		return shared;
	}

	public void Initialize ()
	{
		initialized = true;
		Debug.Log ("AdsManager.Initialize");
	}

	public void ShowBanner () { bannerShowing = true; Show ("Banner"); }
	public void HideBanner () { bannerShowing = false; Debug.Log ("AdsManager: hide banner"); }
	public void ShowAdmobInterstitial () { Show ("AdmobInterstitial"); }
	public void HideAdmobInterstitial () { Debug.Log ("AdsManager: hide AdmobInterstitial"); }
	public void ShowUnityADS () { Show ("UnityADS"); }
	public void ShowChartboostInterstitial () { Show ("ChartboostInterstitial"); }
	public void ShowLeadboltInterstitial () { Show ("LeadboltInterstitial"); }
	public void ShowHeyzapInterstitial () { Show ("HeyzapInterstitial"); }

	void Show (string ad)
	{
		shown.Add (ad);
		Debug.Log ("AdsManager: show " + ad);
	}
}
