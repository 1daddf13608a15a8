/*
 * Body hit handler that applies the bullet's unscaled damage to the root's Status and plays hit
 * audio. On an Enemy collider it also points the tagged action camera's enemy at this body.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter 
{

	GameObject ActionbulletDes,ActionbulletDes1;
	public static bool enemyhit;
	public Transform enemybody;
	public override void OnHit ( RaycastHit hit, AS_Bullet bullet )
	{
		// These lookups return whichever active object with the tag Unity finds, which is not
		// necessarily the bullet that hit.
		ActionbulletDes = GameObject.FindGameObjectWithTag ("Bullet");
		ActionbulletDes1 = GameObject.FindGameObjectWithTag ("civilbody");
		if (hit.collider.tag == "Enemy") {
			print ("hiteed");
			Destroy (ActionbulletDes);

			
			if(GameObject.FindGameObjectWithTag("myActionCam")!=null)
			{
			Transform ss = GameObject.FindGameObjectWithTag("myActionCam").transform;
				ss = ss.GetComponent<myActionCam>().enemy.transform;
				GameObject.FindGameObjectWithTag("myActionCam").GetComponent<myActionCam>().enemy = enemybody.gameObject;
			}

		}
		else if (hit.collider.tag == "civilbody") 
			{
			Destroy (ActionbulletDes);
			ActionbulletDes.GetComponent<TrailRenderer>().enabled = false;
			}

		// Damage is skipped when the root has no Status component.
		if( RootObject.GetComponent<Status>() )
			RootObject.GetComponent<Status>().ApplyDamage( bullet.Damage, bullet.transform.forward * bullet.HitForce );
		AddAudio( hit.point );
		
		base.OnHit(hit, bullet);
	}
}
