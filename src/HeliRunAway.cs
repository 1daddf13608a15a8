/*
 * Finds three enemies by tag in Start and, for each one later destroyed, stops the matching
 * helicopter's hoMove and moves it forward after a delay.
 */
using UnityEngine;
using System.Collections;

public class HeliRunAway : MonoBehaviour {
	public GameObject Heli1,Heli2,Heli3;
	private GameObject enemy1,enemy2,enemy3;
	// Use this for initialization
	void Start () {
	 enemy1= GameObject.FindGameObjectWithTag ("MyEnemy1");
	 enemy2= GameObject.FindGameObjectWithTag ("MyEnemy2");
	 enemy3= GameObject.FindGameObjectWithTag ("MyEnemy3");
	}
	
	// Update is called once per frame
	void Update () {
		// Unity reports a destroyed object as null, so this condition holds on every frame after
		// the kill and starts a new coroutine each time. From five seconds on, about one coroutine
		// finishes per frame, so the helicopter steps forward a steady 0.2 units per frame.
		if(enemy1==null)
		{
			Heli1.GetComponent<hoMove>().Stop();
			StartCoroutine("Heliwait1");
		}
		if(enemy2==null)
		{
			Heli2.GetComponent<hoMove>().Stop();
			StartCoroutine("Heliwait2");	
		}
		if(enemy3==null)
		{
			Heli3.GetComponent<hoMove>().Stop();
			StartCoroutine("Heliwait3");		
		}
	}

	IEnumerator Heliwait1()
	{
		
		yield return new WaitForSeconds(5);
		Heli1.transform.Translate(Vector3.forward * 0.2f);
	}

	IEnumerator Heliwait2()
	{
		
		yield return new WaitForSeconds(5);
		Heli2.transform.Translate(Vector3.forward *0.2f);
	}
	IEnumerator Heliwait3()
	{
		
		yield return new WaitForSeconds(5);
		Heli3.transform.Translate(Vector3.forward * 0.2f);
	}
}
