using UnityEngine;

public class rotatebullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
		// Fixed 10 degrees per frame, so the spin ignores timeScale and depends on frame rate.
		gameObject.transform.Rotate (0f, 0f, 10f);
	}
}
