/*
 * Runs a slow-motion bullet camera shot by pushing the global time scale through a chain of Invoke
 * calls. Start slows time sharply and timescaleFunc loosens it by distance. Update starts a
 * stepped recovery once the camera is within 5.18 units of the enemy, and the chain ends by
 * destroying the object.
 */
using UnityEngine;

public class myActionCam : MonoBehaviour {

	public GameObject enemy;
	public float distance;
	bool once,onceagain;
	bool startBool;
	public Camera[]cams;
	bool[] cameraEnabledTemp;
	bool[] audiolistenerEnabledTemp;
	
	GameObject[] actionCams;

	// Use this for initialization
	void Start () {

		enemy = GameObject.FindGameObjectWithTag("Enemy");
		once = false;
		onceagain = false;
		startBool = false;
		CameraActive ();
		distance = 20;
		Time.timeScale = 0.01f;
		Time.fixedDeltaTime = 0.001f;
		// Invoke counts scaled time, so at a 0.01 time scale these 0.01-second delays last about
		// one real second.
		Invoke("bulletShow",0.01f);
		Invoke("timescaleFunc",0.01f);

	}
	void bulletShow()
	{
		startBool = true;
	}
	void timescaleFunc()
	{
		gameObject.transform.root.GetComponent<AS_Bullet> ().enabled = true;
		
		print ("Distance from target: "+ Vector3.Distance (
			transform.position, enemy.transform.position
		));
		
		startBool = false;
		Time.fixedDeltaTime = 0.001f + Vector3.Distance(
			transform.position,enemy.transform.position
		) / 50 * 0.002f;
		
		// At 50 units from the enemy both terms add their full step, giving a fixedDeltaTime of
		// 0.003 and a timeScale of 0.11.
		Time.timeScale = 0.01f + Vector3.Distance(
			transform.position,enemy.transform.position) / 50 * 0.1f;
		
	}
	
	void timescaleFunc1()
	{
		Time.timeScale = 0.07f;
		Time.fixedDeltaTime=0.005f;
		Invoke("timescaleFunc2",0.03f);
	}
	
	void timescaleFunc2()
	{
		print ("timescaleFunc2");
		Time.timeScale = 1;
		Time.fixedDeltaTime=0.015f;
		Invoke("setTimeBack",1.0f);
		
	}
	
	
	// Update is called once per frame
	void Update () {
		if(startBool)
		{
			gameObject.transform.root.Translate (
				Vector3.forward * Time.deltaTime * 100);
		}
		if (enemy != null) {
			// Without an enemy, distance keeps its last value, which starts at 20 from Start.
			distance = Vector3.Distance(transform.position,enemy.transform.position);
					}

		
		if (distance <=  5.18f  && once == false) {
			if (gameObject.GetComponent<Animation>() != null) {
				gameObject.GetComponent<Animation>().enabled = false;
			}


			// Detached so the camera no longer moves with the root that is translated above.
			gameObject.transform.parent = null;

			timescaleFunc1();

			once = true;
		}
	}
	
	void setTimeBack()
	{
		Time.fixedDeltaTime = 0.02f;
		
		Invoke ("normalGamePlay", 2f);
	}
	
	void normalGamePlay()
	{
		Destroy (gameObject,0.3f);
		
		Time.timeScale = 0.3f;
		Time.fixedDeltaTime = 0.02f;
	}

	public void CameraActive()
	{


	}
	public void CameraRestore()
	{
	}

}
