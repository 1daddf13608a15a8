/*
 * Each frame sets x to Lerp(minimum, maximum, deltaTime*5), with y and z at zero, and prints it;
 * at 60 fps, x is about 10.83.
 */
using UnityEngine;

public class testeeee : MonoBehaviour {
	public float minimum = 10f;
	public float maximum = 20f;
	void Start () {
	}

	void Update () {
		transform.position = new Vector3(Mathf.Lerp(minimum, maximum, Time.deltaTime*5) ,0,0);
		print(transform.position.x);
	}
}
