/*
 * Walks a character back and forth between target1 and target2 at 1 unit per second with the walk
 * animation playing. On arrival within 1 unit it turns to face the other point. Stage 1 heads for
 * target1 and stage 2 for target2; enemyalert disables this component once firing starts.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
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
		
			gameObject.GetComponent<Animation> ().Play ("WalkNormal");
			transform.position = Vector3.MoveTowards (transform.position, target1.transform.position, 1 * Time.deltaTime);
			float dist = Vector3.Distance (transform.position, target1.transform.position);
			if (dist < 1f) {
				
				gameObject.GetComponent<Animation> ().Play ("IdleAnimNew");
				transform.LookAt (target2.transform.position);
				stage = 2;
			}
	}
		if (stage == 2) {
			if (!enemy_idle) {
				gameObject.GetComponent<Animation> ().Play ("WalkNormal");
				transform.position = Vector3.MoveTowards (transform.position, target2.transform.position, 1 * Time.deltaTime);
				float dist = Vector3.Distance (transform.position, target2.transform.position);
				if (dist < 1f) {
					transform.LookAt (target1.transform.position);
					stage = 1;
				}
				}
		}


	}
}
