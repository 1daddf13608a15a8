using UnityEngine;

public class AS_rotation : MonoBehaviour {
	
	public Vector3 Speed;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Speed is degrees per frame, so rotation ignores timeScale.
		transform.Rotate(Speed);
	}
}
