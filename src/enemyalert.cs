/*
 * Turns one enemy on the player once Gun.start_fire is raised: it stops the patrol script, faces
 * the player, and two seconds later starts firing, which drains the health image. If health runs
 * out while GUIconttrols.instanceCount is still above zero, it shows the mission failed window and
 * nearly freezes time. Update then waits for Imgmisinfail to read full, saves the current scene
 * index as level_to_play and loads scene 7.
 */
using UnityEngine;
using System.Collections;

public class enemyalert : MonoBehaviour {
	public GameObject enemy;
	GameObject flaash1;
	GameObject flaash2;
	GameObject flaash3;
	GameObject Look_Player;
	bool FirstFire = true;
	bool firefire = true;
	public GameObject MuzzelPrefeb;
	public GameObject MuzzelObj;
	GameObject GunMuzzel;
	int check_fire ;
	bool play_anim = true;
	bool death = true;
	// Use this for initialization

	bool enemy_death;
	public static bool muzzelfie1;
	public static bool muzzelfie2;
	public static bool muzzelfie3;
	public static bool muzzulflash = false;

	public GameObject Muzzleflash;
	RaycastHit hit;

	public UnityEngine.UI.Image health;
	public UnityEngine.UI.Image Imgmisinfail;
	public GameObject MissiofailedWindow;
	public GameObject Gameplaywindow;
	GameObject AudioOff;
	public GameObject Actioncam;
	public GameObject fpsgun;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject zooming;

	void Start () {
		Look_Player = GameObject.FindGameObjectWithTag ("Player");
	AudioOff = GameObject.Find ("MUZZLE");
	}

	bool checkfillamount;
	// Update is called once per frame
	void Update () {
	
		if (Gun.start_fire) {
		
			
		
			// firefire is cleared on the first frame Gun.start_fire is set, so the turn and the
			// delayed EnemyFire1 are scheduled once.
			if (firefire) {
				
					
					enemy.GetComponent<Transform> ().LookAt (Look_Player.transform.position);



				enemy.GetComponent<enemy> ().enabled = false;
				enemy.GetComponent<Animation> ().Play ("IdleAnimNew");
				Invoke ("EnemyFire1", 2);
			
			
		}
		firefire = false;
		}
		if (checkfillamount) {
			if (Imgmisinfail.fillAmount == 1) {
				PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel);
				Application.LoadLevel(7);
				Gun.start_fire = false;
			}
		}
	}



	public void EnemyFire1(){
		// play_anim makes the firing start only once, even if EnemyFire1 is invoked again.
		if (play_anim) {

			enemy.GetComponent<Animation> ().Stop ("IdleAnimNew");
			enemy.GetComponent<Animation> ().Play ("StandingFire0Degree");
			Muzzleflash.SetActive (true);
			StartCoroutine (DecreseImage (health));
			play_anim = false;

		}

	}

	System.Collections.IEnumerator DecreseImage(UnityEngine.UI.Image img)
	{ 
		if (img != null)
		{
			// The step is a fixed fiftieth of the starting fill. From 1.0 it removes 0.02 every
			// 0.3 scaled seconds, so emptying takes about 50 steps, or about 15 seconds.
			float timeSlice = (img.fillAmount / 50); 
			while (img.fillAmount >= 0)
			{
				img.fillAmount -= timeSlice; 
				yield return new WaitForSeconds (0.3f);
				if (img.fillAmount <= 0) {
					break;
				}
			} 
		}
		yield return null;
			// Runs after the bar is empty, or at once if img is null. A zero instanceCount means
			// every target is down, so no failure is shown.
			if (GUIconttrols.instanceCount != 0) {
		    if (GameObject.FindGameObjectWithTag ("myActionCam") == null) {
							cam1.GetComponent<Camera> ().enabled = true;
			cam2.GetComponent<Camera> ().enabled = true;
			}
		zooming.SetActive (false);
		fpsgun.SetActive (false);
		                      

							cam1.GetComponent<Camera> ().fieldOfView =95f;
		                      cam2.GetComponent<Camera> ().fieldOfView =95f;
		fpsgun.SetActive(false);
								MissiofailedWindow.SetActive (true);
								Gameplaywindow.SetActive (false);
								
								checkfillamount = true;
								Muzzleflash.GetComponent<AudioSource> ().enabled = false;
								Actioncam.SetActive (false);
								// Time is nearly stopped rather than set to zero, and Update keeps
								// running, so the Imgmisinfail check still happens.
								Time.timeScale = 0.000001f;
							
			}
	}
}
