/*
 * Applies the bullet's full damage and forward hit force to the root's Status when present, then
 * plays hit audio.
 */
using UnityEngine;

public class Hit_Bodylevel5 : AS_BulletHiter 
{
	void Start()
	{
	}
	public override void OnHit ( RaycastHit hit, AS_Bullet bullet )
	{

		if( RootObject.GetComponent<Status>() )
		{
			RootObject.GetComponent<Status>().ApplyDamage( bullet.Damage, bullet.transform.forward * bullet.HitForce );
				print ("this.death");
		}
		AddAudio( hit.point );
		
		base.OnHit(hit, bullet);
	}
}
