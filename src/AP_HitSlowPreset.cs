/*
 * Action-camera preset that keeps following the bullet into target detection. It passes a smaller
 * slow-motion value there than on first detection. Each handler skips everything when ActionCam is
 * null, and that includes the base call.
 */
using UnityEngine;

public class AP_HitSlowPreset : AS_ActionPreset
{
	public override void Shoot (GameObject bullet)
	{
		if( ActionCam == null ) return;
		
		ActionCam.InAction = false;
		ActionCam.Follow = false;
		
		base.Shoot (bullet);
	}
	
	public override void FirstDetected ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		// Runs only while InAction is false, the state Shoot leaves it in.
		if( !ActionCam.InAction )
		{
			ActionCam.Follow = true;		
			ActionCam.SetPosition( bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2f, false );
			ActionCam.Slowmotion( 0.5f, 10f );
		}
		base.FirstDetected( bullet, target, point );
	}
	
	public override void TargetDetected ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		// HitTarget guards both the detection and the hit handlers, so once it is set neither of
		// them reframes the camera.
		if( !ActionCam.HitTarget )
		{	
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow( 0.08f, 3f );
			ActionCam.SetPosition( bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2f, false );
			ActionCam.ActionBullet( 10f );
		}
		base.TargetDetected( bullet, target, point );
	}
	
	public override void TargetHited ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		// Clears the follow and look objects while leaving Follow true.
		if( !ActionCam.HitTarget )
		{	
			ActionCam.Follow = true;
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet( 3f );
			ActionCam.SlowmotionNow( 0.1f, 3f );
		}
		base.TargetHited( bullet, target, point );
	}
}
