using UnityEngine;

/// <summary>
/// Loading spinner.
/// </summary>
public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

		// Spins a fixed 7 degrees per frame regardless of frame rate or timeScale.
		this.gameObject.transform.Rotate(0, 0,-7);
	
	}
}
