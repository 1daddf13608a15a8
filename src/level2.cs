/*
 * Runs the second level's win flow and sound muting in the "sniper 1" scene. Start seeds
 * GUIconttrols.instanceCount from EnumCount2. While the count is above zero, Update mutes up to
 * three optional sources and the gameplay audio, and hides the gameplay window, whenever cam is
 * enabled or the pause, complete or fail window shows; otherwise it restores them. At zero it
 * hides zoom, turns the cameras back on if no myActionCam object exists, and schedules death four
 * seconds later. death shows the complete window, writes missioncomplete2 and nearly stops time;
 * after that, a full imgnxtmisn leads to scene 7.
 */
using UnityEngine;

public class level2 : MonoBehaviour {
	public GameObject MissionCompleteWindow1;
	public GameObject GamePlayWindow;
	public GameObject pauseWindow;
	public GameObject MissiofailedWindow;
	public GameObject Actioncam;
	public  int EnumCount2;
	public GameObject cam;
	public GameObject AudioSourceoff1;
	public GameObject AudioSourceoff2;
	public GameObject AudioSourceoff3;
	public GameObject gameplaysoundoff;
	public GameObject zooming;
	public GameObject cam1;
	public GameObject cam2;
	public UnityEngine.UI.Image imgnxtmisn;
	bool checkfillamount;
	public GameObject fpsgun;
	// Use this for initialization
	void Start () {
		MissionCompleteWindow1.SetActive(false);
		GamePlayWindow.SetActive(true);
		GUIconttrols.instanceCount = EnumCount2;
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (Application.loadedLevelName == "sniper 1") {
			if (GUIconttrols.instanceCount == 0) {
				zooming.SetActive (false);
				// Called again on every frame the count is zero. Invoke counts scaled time, so the
				// calls still pending after the first death barely advance.
				Invoke ("death", 4f);
				if (GameObject.FindGameObjectWithTag ("myActionCam") == null) {
					cam1.GetComponent<Camera> ().enabled = true;
					cam2.GetComponent<Camera> ().enabled = true;
				}
			} else {
				// Any one of these conditions mutes the level sounds and hides the gameplay
				// window. All of them must be false to restore them.
				if (cam.GetComponent<Camera> ().enabled || pauseWindow.activeInHierarchy || MissionCompleteWindow1.activeInHierarchy|| MissiofailedWindow.activeInHierarchy) {
			if (AudioSourceoff1 != null) {
						AudioSourceoff1.GetComponent<AudioSource> ().enabled = false;
			}
			if (AudioSourceoff2 != null) {
						AudioSourceoff2.GetComponent<AudioSource> ().enabled = false;
			}
			if (AudioSourceoff3 != null) {
						AudioSourceoff3.GetComponent<AudioSource> ().enabled = false;
			}
			gameplaysoundoff.GetComponent<AudioSource> ().enabled = false;
			GamePlayWindow.SetActive (false);
				} else {
			
					if (AudioSourceoff1 != null) {
						AudioSourceoff1.GetComponent<AudioSource> ().enabled = true;
					}
					if (AudioSourceoff2 != null) {
						AudioSourceoff2.GetComponent<AudioSource> ().enabled = true;
					}
					if (AudioSourceoff3 != null) {
						AudioSourceoff3.GetComponent<AudioSource> ().enabled = true;
					}
					gameplaysoundoff.GetComponent<AudioSource> ().enabled = true;
			GamePlayWindow.SetActive (true);
			
			}
			}
				// At zero count the branch above no longer touches gameplay audio, so it is forced
				// back on here.
				if (GUIconttrols.instanceCount == 0) {
					gameplaysoundoff.GetComponent<AudioSource> ().enabled = true;
				}
		}
		if (checkfillamount) {


			if (imgnxtmisn.fillAmount == 1) {

				// From build index 3, which start2 loads, this saves 4, the scene start3 loads.
				PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel+1);
				Application.LoadLevel(7);
			}
		}
	}

	public void death()
	{
		cam1.GetComponent<Camera> ().fieldOfView = 95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		MissionCompleteWindow1.SetActive(true);
		GamePlayWindow.SetActive(false);
		
		Actioncam.SetActive(false);
		fpsgun.SetActive(false);
		checkfillamount = true;
		// The value 2 unlocks level 3's start button in MainMenu.Level3.
		PlayerPrefs.SetInt ("missioncomplete2", 2);
		Time.timeScale = 0.000001f;
		
	}
}
