using UnityEngine;

public class velocityMinimizer : MonoBehaviour {

	// Use this for initialization
	void Start() {

	}
	
	// Update is called once per frame
	void Update() {
		Rigidbody body = GetComponent<Rigidbody>();
		// Rescales velocity to unit length each frame, so speed is capped at 1; a resting body
		// stays at zero.
		body.velocity = body.velocity.normalized;
	}
	void off(){
		GetComponent<Rigidbody>().isKinematic = true;
		// Freezes the body for 0.3 seconds, then on() restores physics.
		Invoke("on",.3f);
	}
	void on(){
		GetComponent<Rigidbody>().isKinematic = false;
	}
}
