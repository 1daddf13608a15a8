/*
 * Activates Heli[0] five seconds after Start and Heli[1] five seconds after that, through chained
 * Invoke calls.
 */
using UnityEngine;

public class Helimovemenu : MonoBehaviour {
	public GameObject[] Heli;
	// Use this for initialization

	void Awake()
	{
		
	}
	void Start () {
		Invoke ("ActivateHeli1", 5);
		
		
	}
	void ActivateHeli1()
	{
		Heli[0].SetActive(true);
		
		Invoke ("ActivateHeli2", 5);
	}
	
	void ActivateHeli2()
	{
		Heli[1].SetActive(true);
	}
}
