/*
 * Waits two seconds of scaled time after Start, then calls call_Vast3D on the assigned
 * CallAdManager.
 */
using AirpushSDK;
using UnityEngine;
using System.Collections;

public class experianceAds : MonoBehaviour {

	// Use this for initialization
	public CallAdManager myObj;
	void Start () {
		
		StartCoroutine("waitTime");

	}

	IEnumerator waitTime()
	{
		yield return new WaitForSeconds(2);
		myObj.call_Vast3D();

	}
}
