/*
 * Runs the same enemy run-and-shoot routine, this time against a female civilian. The enemy
 * follows target1, target2 and target3 at 3 units per second, then stands firing from rcins toward
 * the civilian. A ray hit on a civilbody collider switches off CivillianFemaleRun, plays death01,
 * flags level4.civildeath and runs MissionFail two seconds later. MissionFail swaps in the fail
 * window and nearly freezes time; Update leaves for scene 7 once Imgmisinfail is full.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyRunAndAttack1 : MonoBehaviour {

	// Use this for initialization
	public GameObject target1,target2,target3,MuzleFlash,civilian,rcins;
	public GameObject MissionFailedWindow, GameplayWindow,ActionCame;
	/// <summary>
	/// MissionFail raises this and nothing here clears it; it gates the level_to_play write and the
	/// scene load.
	/// </summary>
	bool checkfillamount;
	public Image Imgmisinfail;
	int stage;
	RaycastHit hit;
	public GameObject cam1; 
	public GameObject cam2;
	public GameObject zooming;
	public GameObject fpsgun;
	void Start () {
		
		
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
				
				rcins.transform.LookAt(civilian.transform.position);
				
				MuzleFlash.SetActive (true);
				
				Debug.DrawRay (rcins.transform.position, rcins.transform.forward * 20f, Color.green);
				
				// Raycast reports only the first collider struck, so any object between rcins and
				// the civilian takes the hit instead.
				if (Physics.Raycast (rcins.transform.position, rcins.transform.forward, out hit))
				{
					if (hit.collider.tag == "civilbody")
					{
						civilian.GetComponent<CivillianFemaleRun>().enabled = false;
						civilian.GetComponent<Animation>().Play("death01");
						level4.civildeath = true;
						// The delay counts scaled time; the civilian's death and the flag apply
						// now, and the windows change two seconds later.
						Invoke("MissionFail", 2);
						
					}
				}
				
				
			}
			
		}
		if (checkfillamount && Imgmisinfail.fillAmount == 1) {
			// The scene to retry is saved under level_to_play before scene 7 loads, where
			// GameOverScript reads it back.
			PlayerPrefs.SetInt ("level_to_play", Application.loadedLevel);
			Application.LoadLevel (7);
		}

	}
	public void MissionFail()
	{	
		fpsgun.SetActive (false);
		zooming.SetActive (false);
		cam1.GetComponent<Camera> ().fieldOfView = 95f;
		cam2.GetComponent<Camera> ().fieldOfView = 95f;
		checkfillamount = true;
		GameplayWindow.SetActive(false);
		MissionFailedWindow.SetActive (true);
		ActionCame.SetActive (false);
		
		// Setting 0.000001 rather than 0 keeps time nearly frozen while Update goes on polling the
		// fill.
		Time.timeScale = 0.000001f;
		
		
		
		
	}
}
