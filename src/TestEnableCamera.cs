using UnityEngine;

/// <summary>
/// Keeps mycamera's enabled state equal to othercamera's every frame.
/// </summary>
public class TestEnableCamera : MonoBehaviour {
	public Camera mycamera;
	public Camera othercamera;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Copying each frame means mycamera can't be toggled on its own; othercamera wins.
		mycamera.enabled= othercamera.enabled;
	}
}
