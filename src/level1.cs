/*
 * Runs the first level's win flow and switches its audio. Start seeds the shared
 * GUIconttrols.instanceCount from EnumCount1 and resets time. Once that count reaches zero in the
 * "sniper" scene, death runs five seconds later; it shows the mission complete window, records
 * missioncomplete1 and nearly freezes time. Update also mutes or restores sounds depending on
 * whether cam is enabled or a pause or fail window shows. Once imgnxtmisn reads full, it saves the
 * next scene index and loads scene 7.
 */
using UnityEngine;

public class level1 : MonoBehaviour {
	public GameObject cam;
	public GameObject MissionCompleteWindow1;
	public GameObject GamePlayWindow;
	public GameObject Actioncam;
	public GameObject AudioSourceoff;
	public GameObject gameplaysoundoff;
	public GameObject Resumwindow;
	public  int EnumCount1;
	public GameObject Missionfail;
	bool checksound;
	public GameObject fpsgun;
	public GameObject zooming;
	public GameObject cam1;
	public GameObject cam2;
	public UnityEngine.UI.Image imgnxtmisn;

	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		GUIconttrols.instanceCount = EnumCount1;
		MissionCompleteWindow1.SetActive(false);
		GamePlayWindow.SetActive(true);
		
	}
	bool checkfillamount;
	// Update is called once per frame
	void Update () {
	

		if (Application.loadedLevelName == "sniper") {
			if (GUIconttrols.instanceCount == 0) {

				zooming.SetActive (false);
				// This Invoke is called again on every frame the count stays at zero. Invoke
				// counts scaled time, so after the first death lowers timeScale, the other calls
				// stay pending.
				Invoke ("death", 5f);
			if (GameObject.FindGameObjectWithTag ("myActionCam") == null) {
				cam1.GetComponent<Camera> ().enabled = true;
				cam2.GetComponent<Camera> ().enabled = true;
			}
				}


	}
		if (!checksound) {
			if (cam.GetComponent<Camera> ().enabled) {
				if (AudioSourceoff != null) {
					AudioSourceoff.SetActive (false);
				}
					
			Gun.checkzooming = true;
			gameplaysoundoff.GetComponent<AudioSource> ().enabled = false;
			GamePlayWindow.SetActive (false);
			} else {
				if (AudioSourceoff != null) {
					AudioSourceoff.SetActive (true);
				}
				gameplaysoundoff.GetComponent<AudioSource> ().enabled = true;
			}
		}
		// checksound stays true while the resume or fail window is open, which skips the cam block
		// above. It changes only when AudioSourceoff is assigned.
		if (Resumwindow.activeInHierarchy || Missionfail.activeInHierarchy) {
			if (AudioSourceoff != null) {
				AudioSourceoff.GetComponent<AudioSource> ().enabled = false;
				checksound = true;
				}
		} else {
			
			if (AudioSourceoff != null) {
				AudioSourceoff.GetComponent<AudioSource> ().enabled = true;
				checksound = false;
			}
		}
		
		if (checkfillamount) {
			
			
			if (imgnxtmisn.fillAmount == 1) {
				
				// Saves the current build index plus one. From build index 2, which start1 loads,
				// it saves 3, the scene start2 loads.
				PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel+1);
				Application.LoadLevel(7);
				Gun.start_fire = false;
			}
		}



		
	}
	GameObject actionCams;
	public void death()
	{
		cam1.GetComponent<Camera> ().fieldOfView =95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		fpsgun.SetActive(false);
		MissionCompleteWindow1.SetActive(true);
		GamePlayWindow.SetActive(false);
		checkfillamount = true;
		
		Actioncam.SetActive(false);
		// MainMenu reads this key to unlock level 2's start button and to open the level list on
		// return.
		PlayerPrefs.SetInt ("missioncomplete1", 1);
		Time.timeScale = 0.000001f;
	


	}
}
