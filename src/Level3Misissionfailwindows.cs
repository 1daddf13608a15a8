/*
 * Fails the mission when a trigger exit is reported on this object. It hides the gun and zoom,
 * swaps gameplay for the fail window, sets both cameras to 95 degrees, enables cameragun's Camera
 * and nearly stops time. Update then waits for imgnxtmisn to fill to exactly 1, saves the scene
 * index under level_to_play and loads scene 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3Misissionfailwindows : MonoBehaviour {

	public GameObject MissionFailwindow;
	public GameObject GameplayWindow,Actioncame;
	public Image imgnxtmisn;
	bool checkfillamount;
	public GameObject cameragun;
	public GameObject zooming;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject fpsgun;
	public void Update()
	{
				if ( checkfillamount && imgnxtmisn.fillAmount == 1)
						{
								PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel);
								Application.LoadLevel (7);
						}
	}
	
	void OnTriggerExit()
	{
	    checkfillamount=true;
		fpsgun.SetActive(false);
		zooming.SetActive(false);
		MissionFailwindow.SetActive (true);
		GameplayWindow.SetActive (false);
		
		cam1.GetComponent<Camera> ().fieldOfView = 95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		cameragun.GetComponent<Camera>().enabled =true;
		Time.timeScale = 0.000001f;
	}

}
