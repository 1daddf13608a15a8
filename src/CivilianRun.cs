/*
 * Drives a civilian through three waypoints with a stage counter checked each frame. The first two
 * legs run toward ctarget1 and ctarget2 at 3 units per second; within 1 unit the civilian turns to
 * face the next waypoint and the stage advances. The last leg ends only at ctarget3, where the
 * civilian switches to a crouch within 0.1 unit. The enemy scripts disable this component on a
 * kill, which freezes the stage machine.
 */
using UnityEngine;

public class CivilianRun : MonoBehaviour {
	public GameObject ctarget1, ctarget2, ctarget3;
	// Use this for initialization
	int stage;
	void Start () {
		stage = 1;
		
	}
	
	// Update is called once per frame
	void Update () {

				if (stage == 1) {
						gameObject.GetComponent<Animation> ().Play ("maleRun");

						transform.position = Vector3.MoveTowards (transform.position, ctarget1.transform.position, 3 * Time.deltaTime);

						float distanceToTarget = Vector3.Distance (transform.position, ctarget1.transform.position);
		
						if (distanceToTarget < 1) 
						{
								transform.LookAt (ctarget2.transform.position);	  
								stage = 2;
						}
				}
	
		// These are plain ifs, not else-if, so a stage reached this frame also moves this frame.
		if(stage==2)
		{

			gameObject.GetComponent<Animation>().Play("maleRun");
			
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
			if(!gameObject.GetComponent<Animation>().IsPlaying("maleCrouch"))
				gameObject.GetComponent<Animation>().Play("maleRun");
			
			transform.position=Vector3.MoveTowards(transform.position,ctarget3.transform.position,3*Time.deltaTime);
			
			float distanceToTarget3 = Vector3.Distance (transform.position,ctarget3.transform.position);
			
			if(distanceToTarget3< 0.1f)
			{
				// Once crouching, maleRun is no longer played, so crouch is not rewound each frame.
				gameObject.GetComponent<Animation>().Play("maleCrouch");
				
				
			}
			
		}
	
	}
}
