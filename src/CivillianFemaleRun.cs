/*
 * Runs the same three-waypoint route as the male civilian, using the run and crouch clips. Legs
 * one and two hand over to the next waypoint within 1 unit, and the last leg crouches within 0.1
 * unit of ctarget3. EnemyRunAndAttack1 turns this component off when its shot lands.
 */
using UnityEngine;

public class CivillianFemaleRun : MonoBehaviour {
	public GameObject ctarget1, ctarget2, ctarget3;
	// Use this for initialization

	int stage;
	void Start () {


		// The stage begins at 1 and only ever increases to 3; stage 3 has no exit.
		stage = 1;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (stage == 1) {
			gameObject.GetComponent<Animation> ().Play ("run");

						// MoveTowards never overshoots; at 3 units per second and 60 frames per
						// second each step is 0.05 units.
						transform.position = Vector3.MoveTowards (transform.position, ctarget1.transform.position, 3 * Time.deltaTime);

						float distanceToTarget = Vector3.Distance (transform.position, ctarget1.transform.position);
		
						if (distanceToTarget < 1) 
						{

								transform.LookAt (ctarget2.transform.position);	  
								stage = 2;
						}
				}
	
		if(stage==2)
		{
			gameObject.GetComponent<Animation>().Play("run");
			
			transform.position=Vector3.MoveTowards(transform.position,ctarget2.transform.position,3*Time.deltaTime);
			
			float distanceToTarget2 = Vector3.Distance (transform.position,ctarget2.transform.position);
			
			if(distanceToTarget2< 1)
			{
				
				
				transform.LookAt(ctarget3.transform.position);	  
				stage =3;
				
			}
			
		}
		if(stage==3)
		{
			if(!gameObject.GetComponent<Animation>().IsPlaying("crouch"))
				gameObject.GetComponent<Animation>().Play("run");
			
			transform.position=Vector3.MoveTowards(transform.position,ctarget3.transform.position,3*Time.deltaTime);
			
			float distanceToTarget3 = Vector3.Distance (transform.position,ctarget3.transform.position);
			
			// Once crouching, run is no longer played, so crouch is not rewound each frame.
			if(distanceToTarget3< 0.1f)
			{
				gameObject.GetComponent<Animation>().Play("crouch");
				
				
			}
			
		}
	}
}
