using UnityEngine;

/// <summary>
/// Has no behaviour; both methods are empty.
/// </summary>
public class MissionCompleteWindow : MonoBehaviour {


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
