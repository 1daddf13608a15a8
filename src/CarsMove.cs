/*
 * Switches on four cars seven seconds apart by chaining Invoke calls, each step scheduling the
 * next, so car 1 appears at 7 s and car 4 at 28 s.
 */
using UnityEngine;

public class CarsMove : MonoBehaviour {
	public GameObject[] Cars;
	// Use this for initialization
	void Start () {
		Invoke ("ActivateCar1", 7);

	
	}
	void ActivateCar1()
	{
		Cars [0].SetActive (true);
		
		Invoke("ActivateCar2", 7);
	}
	
	void ActivateCar2()
	{
		Cars [1].SetActive (true);
		
		Invoke("ActivateCar3", 7);

	}
	
	void ActivateCar3()
	{

		Cars [2].SetActive (true);
		Invoke("ActivateCar4", 7);
	}

	void ActivateCar4()
	{
		
		Cars [3].SetActive (true);
		Invoke("ActivateCar5", 7);
	}
}
