/*
 * Shows a cached ad when the scene starts, then on ad close or error restores normal time scale
 * and loads the level index stored under "level_to_play".
 */
using AirpushSDK;
using UnityEngine;

public class DemoAdShow : MonoBehaviour {
	public AdListenerManager m_AdListener;
	public CallAdManager m_adManager;
		
	void Start(){
		m_adManager.call_ShowCachedAd ();
	}
	
	/// <summary>
	/// Handlers are added on enable and removed on disable, so a disabled object gets no ad
	/// callbacks.
	/// </summary>
	void OnEnable(){
		m_AdListener.OnAdDestroyed += LoadNextLevel;
		m_AdListener.OnAdStarted += AdStarted;
		m_AdListener.OnErrorOccurred += AdError;
	}
		
	void OnDisable(){
		m_AdListener.OnAdDestroyed -= LoadNextLevel;
		m_AdListener.OnAdStarted -= AdStarted;
		m_AdListener.OnErrorOccurred -= AdError;
	}
		
	private void LoadNextLevel(){
		Time.timeScale = 1;
		Application.LoadLevel (PlayerPrefs.GetInt ("level_to_play", 0));
	}
		
	private void AdStarted(){
	}
		
	private void AdError(){
		Time.timeScale = 1;
		Application.LoadLevel (PlayerPrefs.GetInt ("level_to_play", 0));
	}
}
