using UnityEngine;

/// <summary>
/// Turns this object to face camp every frame.
/// </summary>
public class look_at_camp : MonoBehaviour {
	public GameObject camp;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Throws every frame if camp is not assigned.
		transform.LookAt(camp.transform);	
	}

	void LookAtPlayer(){
		transform.LookAt(camp.transform);
	}
}
