/*
 * Turns toward target in LateUpdate until targetDestroy clears it two scaled seconds after Start.
 */
using UnityEngine;

public class smoothlookAtCS : MonoBehaviour {
	float damping = 1f;
	bool smooth = true;
	public Transform target;
	
	void Start()
	{
		Invoke ("targetDestroy", 2f);

	}

	public void targetDestroy()
	{
				target = null;


	}

	void LateUpdate ()
	{
		if(target)
		{	if (smooth == true) 
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				// At damping 1 and 60 frames a second, each frame turns about one sixtieth of the
				// remaining angle.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				transform.LookAt(target);
			}
		}
	}
}
