/*
 * Moves an enemy through target1 to target3 with the same stage pattern as the civilians, then
 * fires at the male civilian every frame once within 0.1 unit of target3. A hit on a collider
 * tagged civilbody stops the civilian's CivilianRun, plays its death clip, sets level4.civildeath
 * and schedules MissionFail. MissionFail hides gameplay, shows the fail window and nearly stops
 * time. Update then waits for the Imgmisinfail fill to reach 1 and moves to scene 7, leaving the
 * scene index for GameOverScript's Replay and Next.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyRunAndAttack : MonoBehaviour {

	// Use this for initialization
	public GameObject target1,target2,target3,MuzleFlash,civilian,rcins;
	public GameObject MissionFailedWindow, GameplayWindow,Actioncame;
	int stage;
	RaycastHit hit;
	/// <summary>
	/// Only MissionFail sets this; until then the scene change at the end of Update cannot happen.
	/// </summary>
	bool checkfillamount;
	public Image Imgmisinfail;
	public GameObject cam1; 
	public GameObject cam2;
	public GameObject zooming;
	public GameObject fpsgun;
	void Start () 
	{
		stage = 1;
		MuzleFlash.SetActive (false);
		
	
	}
	
	// Update is called once per frame
	void Update () {

		if (stage == 1) {
						gameObject.GetComponent<Animation> ().Play ("RunAnimNew");

						transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 3 * Time.deltaTime);
						
						float distanceToTarget = Vector3.Distance (transform.position, target1.transform.position);
						
						if (distanceToTarget < 1) 
						{
								transform.LookAt (target2.transform.position);	  
								stage = 2;
								
						}
				}

		if (stage == 2) 
		{
			gameObject.GetComponent<Animation>().Play("RunAnimNew");
			
			transform.position=Vector3.MoveTowards(transform.position,target2.transform.position,3*Time.deltaTime);
			
			float distanceToTarget2 = Vector3.Distance (transform.position,target2.transform.position);
			
			if(distanceToTarget2< 1)
			{
				
				
				transform.LookAt(target3.transform.position);	  
				stage =3;
				
			}
			
		}
		if (stage == 3) 
		{
			if (!gameObject.GetComponent<Animation> ().IsPlaying ("StandingFire0Degree"))
				gameObject.GetComponent<Animation> ().Play ("RunAnimNew");
			
			transform.position = Vector3.MoveTowards (transform.position, target3.transform.position, 3 * Time.deltaTime);
			
			float distanceToTarget3 = Vector3.Distance (transform.position, target3.transform.position);
			
			if (distanceToTarget3 < 0.1f) 
			{
				
					gameObject.GetComponent<Animation> ().Play ("StandingFire0Degree");

					// The ray origin is aimed at the civilian before each cast, so the ray follows
					// the civilian's current position.
					rcins.transform.LookAt(civilian.transform.position);
					
					MuzleFlash.SetActive (true);
					
					Debug.DrawRay (rcins.transform.position, rcins.transform.forward * 20f, Color.green);
					
					if (Physics.Raycast (rcins.transform.position, rcins.transform.forward, out hit))
					{
						if (hit.collider.tag == "civilbody")
						{
							civilian.GetComponent<CivilianRun>().enabled = false;
							civilian.GetComponent<Animation>().Play("maleDeath01");
							level4.civildeath = true;

							// Invoke counts scaled time, so this delay elapses before MissionFail
							// drops timeScale.
							Invoke("MissionFail", .1f);
							
						}
					}
				
			
			}
			
		}

		// The comparison is exact equality, so the fill must land on 1.0 precisely.
		if (checkfillamount && Imgmisinfail.fillAmount == 1) {
			PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel);
			Application.LoadLevel (7);
		}
	}
	public void MissionFail()
	{	
	    fpsgun.SetActive(false);
		zooming.SetActive (false);
		cam1.GetComponent<Camera> ().fieldOfView = 95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		
		checkfillamount = true;
		GameplayWindow.SetActive(false);
		MissionFailedWindow.SetActive (true);
		Actioncame.SetActive (false);
		// Time is slowed almost to a stop, but Update still runs every frame, so the fill check
		// keeps polling.
		Time.timeScale = 0.000001f;
		
		
		
	}

}
