// Stand-in for the Heyzap ad SDK: no ad service is reachable here, so each call is kept in
// HeyzapAds.calls and logged, and nothing is shown.
using System.Collections.Generic;
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static readonly List<string> calls = new List<string> ();

		/// <summary>
		/// The flags are ignored here and no ad network starts.
		/// </summary>
		public static void start (string publisherId, int flags) { Call ("start " + publisherId); }
		public static void ShowMediationTestSuite () { Call ("ShowMediationTestSuite"); }

		internal static void Call (string what)
		{
			calls.Add (what);
			Debug.Log ("Heyzap: " + what);
		}
	}

	public static class HZInterstitialAd
	{
		public static void Fetch () { HeyzapAds.Call ("HZInterstitialAd.Fetch"); }
		public static void Show () { HeyzapAds.Call ("HZInterstitialAd.Show"); }
		public static void show (string tag = "default") { HeyzapAds.Call ("HZInterstitialAd.Show " + tag); }
	}

	public static class HZIncentivizedAd
	{
		public static void Fetch () { HeyzapAds.Call ("HZIncentivizedAd.Fetch"); }
		public static void Show () { HeyzapAds.Call ("HZIncentivizedAd.Show"); }
	}

	public class HZBannerShowOptions
	{
		public const string POSITION_TOP = "top";
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions (HZBannerShowOptions options) { HeyzapAds.Call ("HZBannerAd.Show " + options.Position); }
		public static void Hide () { HeyzapAds.Call ("HZBannerAd.Hide"); }
	}
}
