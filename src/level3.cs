using UnityEngine;

/// <summary>
/// Mission 3 controller, as level2: counts the enemies down, keeps the gameplay sound off while
/// paused, and on the win stores the mission and sends a full imgnxtmisn to scene 7.
/// </summary>
public class level3 : MonoBehaviour {
	public static bool checkpause3;
	public GameObject MissionCompleteWindow1;
	public GameObject GamePlayWindow;
	public GameObject Actioncam;
	public int EnumCount;
	public GameObject gameplaysoundoff;
	public GameObject zooming;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject fpsgun;
	public UnityEngine.UI.Image imgnxtmisn;
	bool won;
	bool checkfillamount;

	void Start () {
		MissionCompleteWindow1.SetActive(false);
		GamePlayWindow.SetActive(true);
		GUIconttrols.instanceCount = EnumCount;
	}

	void Update () {
		gameplaysoundoff.GetComponent<AudioSource> ().enabled = !Paused ();
		if (!won && Won ()) {
			won = true;
			zooming.SetActive (false);
			Invoke ("death", 4f);
		}
		if (checkfillamount && imgnxtmisn.fillAmount == 1) {
			PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel+1);
			Application.LoadLevel(7);
		}
	}

	protected virtual int Mission () { return 3; }
	protected virtual bool Paused () { return checkpause3; }
	protected virtual bool Won () { return GUIconttrols.instanceCount == 0; }

	public void death()
	{
		cam1.GetComponent<Camera> ().fieldOfView = 95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		MissionCompleteWindow1.SetActive(true);
		GamePlayWindow.SetActive(false);
		Actioncam.SetActive(false);
		fpsgun.SetActive(false);
		checkfillamount = true;
		// Mission N stores N, the value MainMenu checks to unlock mission N + 1.
		PlayerPrefs.SetInt ("missioncomplete" + Mission (), Mission ());
		Time.timeScale = 0.000001f;
	}
}
