/*
 * Action-camera preset that stops following the bullet at target detection and frames the hit
 * point instead. Each handler does nothing when ActionCam is null, and that includes the base
 * call.
 */
using UnityEngine;

public class AP_FastHit : AS_ActionPreset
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

		if( !ActionCam.HitTarget )
		{	
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			// Both objects are cleared before the fixed hit point is set as the look target.
			ActionCam.SetLookAtPosition( point );
			// Places the camera one unit right of the hit point and two units behind it, measured
			// along the bullet's axes.
			ActionCam.SetPosition( point + bullet.transform.right - bullet.transform.forward * 2f, false );
		}
		base.TargetDetected( bullet, target, point );
	}
	
	public override void TargetHited ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;

		if( !ActionCam.HitTarget )
		{	
			ActionCam.Follow = true;
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet( 3f );
			ActionCam.SlowmotionNow( 0.2f, 3f );
		}
		base.TargetHited( bullet, target, point );
	}
}
