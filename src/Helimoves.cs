/*
 * Runs the same two-helicopter Invoke chain with ten-second gaps, so Heli[0] appears at 10 s and
 * Heli[1] at 20 s.
 */
using UnityEngine;

public class Helimoves : MonoBehaviour {
	public GameObject[] Heli;
	// Use this for initialization
	void Start () {
		Invoke ("ActivateHeli1", 10);

		
	}
	void ActivateHeli1()
	{
		Heli[0].SetActive(true);
		
		Invoke ("ActivateHeli2", 10);
	}
	
	void ActivateHeli2()
	{
		Heli[1].SetActive(true);
	}
}
