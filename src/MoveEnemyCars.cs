/*
 * Drives a car along four waypoints, target1 to target4, with one stage for each waypoint. Each
 * frame it moves by speed world units toward the current target, with no frame-time scaling, and
 * moves to the next stage once within 1 unit. The stage checks run in sequence in one call, so a
 * stage change takes effect in the same frame. After target4 the stage becomes 5, which no block
 * matches, so the car stops.
 */
using UnityEngine;

public class MoveEnemyCars : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	/// <summary>
	/// Distance per frame: at 0.01 and 60 frames per second the car covers about 0.6 units a
	/// second.
	/// </summary>
	public float speed = 0.01f;
	int stage;
	bool enemy_idle;
	// Use this for initialization
	void Start () {
		stage = 1;
	}
	
	// Update is called once per frame
	void Update () {
		move_enemy ();
	}

	public void move_enemy(){

		if (stage == 1) {
	
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, speed);
			float dist = Vector3.Distance (transform.position, target1.transform.position);
			if (dist < 1f) {
		
				Quaternion rot = Quaternion.LookRotation (target2.transform.position - transform.position);
				// The car turns only on the frame the stage changes, by the fraction
				// Time.smoothDeltaTime * speed, for example 0.016 * 0.01 = 0.00016 of the way.
				transform.rotation = Quaternion.Lerp (transform.rotation, rot, Time.smoothDeltaTime * speed);
		
				stage = 2;
			}
		}


		if (stage == 2) {
			transform.position = Vector3.MoveTowards (transform.position, target2.transform.position, speed);
			float dist = Vector3.Distance (transform.position, target2.transform.position);
			if (dist < 1f) {
				Quaternion rot = Quaternion.LookRotation (target3.transform.position - transform.position);
				transform.rotation = Quaternion.Lerp (transform.rotation, rot, Time.smoothDeltaTime * speed);
				stage = 3;
			}
		}

		if (stage == 3) {
			transform.position = Vector3.MoveTowards (transform.position, target3.transform.position, speed);
			float dist = Vector3.Distance (transform.position, target3.transform.position);
			if (dist < 1f) {
				Quaternion rot = Quaternion.LookRotation (target4.transform.position - transform.position);
				transform.rotation = Quaternion.Lerp (transform.rotation, rot, Time.smoothDeltaTime * speed);
				stage = 4;
			}
		}

		if (stage == 4) {
			transform.position = Vector3.MoveTowards (transform.position, target4.transform.position, speed);
			float dist = Vector3.Distance (transform.position, target4.transform.position);
			if(dist < 1f) {
				Quaternion rot = Quaternion.LookRotation (target4.transform.position - transform.position);
				transform.rotation = Quaternion.Lerp (transform.rotation, rot, Time.smoothDeltaTime * speed);
				stage = 5;
			}
		}

	}
}
