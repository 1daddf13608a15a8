// Stand-in for the Airpush ad SDK: no ad network is reachable here, so each ad asked for fails as the
// service does when it can't load one, by OnErrorOccurred through the scene's AdListenerManager.
using System;
using UnityEngine;

namespace AirpushSDK
{
	public class AdListenerManager : MonoBehaviour
	{
		public event Action OnAdStarted, OnAdDestroyed, OnErrorOccurred;

		internal void Error ()
		{
			if (OnErrorOccurred != null) OnErrorOccurred ();
		}
	}

	public class CallAdManager : MonoBehaviour
	{
		public void call_ShowCachedAd () { Fail ("cached ad"); }
		public void call_Vast3D () { Fail ("Vast3D ad"); }

		void Fail (string ad)
		{
			Debug.Log ("Airpush: no " + ad + " could be loaded");
			FindObjectOfType<AdListenerManager> ().Error ();
		}
	}
}
