/*
 * Switches on seven cars through a chain of Invoke calls, each step scheduling the next; gaps are
 * two seconds up to the fourth car and five seconds after it.
 */
using UnityEngine;

public class CarsMovepath2 : MonoBehaviour {
	public GameObject[] Cars;
	
	// Use this for initialization
	void Start () {
		
		Invoke ("ActivateCar1", 2);
		
		
	}
	void ActivateCar1()
	{
		
		Cars [0].SetActive (true);
		
		Invoke("ActivateCar2", 2);
	}
	
	void ActivateCar2()
	{
		
		Cars [1].SetActive (true);
		
		Invoke("ActivateCar3", 2);
		
	}
	
	void ActivateCar3()
	{
		
		Cars [2].SetActive (true);
		Invoke("ActivateCar4", 2);
	}
	
	void ActivateCar4()
	{
		
		Cars [3].SetActive (true);
		// The gap widens here, so cars appear at 2, 4, 6 and 8 s, then at 13, 18 and 23 s.
		Invoke("ActivateCar5", 5);
	}
	
	void ActivateCar5()
	{
		
		Cars [4].SetActive (true);
		Invoke("ActivateCar6", 5);
	}
	void ActivateCar6()
	{
		
		Cars [5].SetActive (true);
		Invoke("ActivateCar7", 5);
	}
	void ActivateCar7()
	{
		
		Cars [6].SetActive (true);
		Invoke("ActivateCar8", 5);
	}

}
