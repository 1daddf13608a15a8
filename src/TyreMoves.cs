/*
 * Spins the object about its local Z axis at 400 degrees per second.
 */
using UnityEngine;

public class TyreMoves : MonoBehaviour {
	void Start () {
	}
	void Update () {
		gameObject.transform.Rotate (0f, 0f, -400f * Time.deltaTime);
	}
}
