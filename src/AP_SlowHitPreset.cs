/*
 * Action-camera preset that, on target detection, places the camera ahead of the bullet near the
 * hit point. It follows the target while looking at the bullet. Every handler returns without
 * calling the base method when ActionCam is null.
 */
using UnityEngine;

public class AP_SlowHitPreset : AS_ActionPreset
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
			// Passes 0.1 here, where the fast-hit and hit-slow presets pass 0.5 on first
			// detection.
			ActionCam.Slowmotion( 0.1f, 10f );
		}
		
		base.FirstDetected( bullet, target, point );
	}
	
	public override void TargetDetected ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		if( !ActionCam.HitTarget )
		{
			ActionCam.ObjectFollowing = target.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow( 0.08f, 3f );
			// With the bullet facing +z and the point at the origin, this gives (2,0,2), two units
			// to the right and two ahead along the bullet's path.
			ActionCam.SetPosition( point + bullet.transform.right * 2f + bullet.transform.forward * 2f, false );
			ActionCam.ActionBullet( 10f );
		}
		base.TargetDetected( bullet, target, point );
	}
	
	public override void TargetHited ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		if( !ActionCam.HitTarget )
		{	
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet( 3f );
			ActionCam.SlowmotionNow( 0.1f, 3f );
		}
		base.TargetHited( bullet, target, point );
	}
}
