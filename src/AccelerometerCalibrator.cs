/*
 * Reports device acceleration minus a reference that Calliberate captures; until then, and after
 * each Start, the reference is zero.
 */
using UnityEngine;


public class AccelerometerCalibrator : MonoBehaviour {
	
	private static Vector3 FirstInput;
	public static Vector3 CalliberatedInput;
	
	
	
	void Start () 
	{
		FirstInput = Vector3.zero;
	}
	
	
	void Update () 
	{
		CalliberatedInput = Input.acceleration-FirstInput;

	}
	

	public static void Calliberate()
	{
		FirstInput =Input.acceleration;
	}
}
