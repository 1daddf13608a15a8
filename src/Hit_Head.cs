/*
 * Head hit handler that triples bullet damage, so a damage of 10 applies 30, before it plays hit
 * audio.
 */
using UnityEngine;

public class Hit_Head : AS_BulletHiter 
{

	public override void OnHit ( RaycastHit hit, AS_Bullet bullet )
	{
		if( RootObject.GetComponent<Status>() )
			RootObject.GetComponent<Status>().ApplyDamage( bullet.Damage * 3, bullet.transform.forward * bullet.HitForce );
		AddAudio( hit.point );
		
		base.OnHit(hit, bullet);
	}
}
