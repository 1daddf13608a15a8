/*
 * Drives the shared action camera through a shot: it rides behind the bullet, then cuts to the
 * target on impact. Each override returns before touching the camera or calling the base handler
 * when ActionCam is null.
 */
using UnityEngine;

public class AP_BulletFollowPreset : AS_ActionPreset
{
	public override void Shoot( GameObject bullet )
	{
		if( ActionCam == null ) return;

		ActionCam.InAction = false;
		ActionCam.ObjectLookAt = bullet;
		ActionCam.ObjectFollowing = bullet;
		// Starts one unit behind the bullet along its facing, since transform.forward is a unit
		// vector.
		ActionCam.SetPosition( bullet.transform.position - bullet.transform.forward, false );

		base.Shoot( bullet );
	}
	
	public override void FirstDetected( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;

		// Reframes only while InAction is false, which Shoot sets at the start of each shot.
		if( !ActionCam.InAction )
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.Follow = true;
			// With the bullet at the origin facing +z, this gives (1,0,-2), one unit to the right
			// and two behind.
			ActionCam.SetPosition( bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2f, false );
			ActionCam.ActionBullet( 10f );
			ActionCam.SlowmotionNow( 0.1f, 10f );
		}
		base.FirstDetected( bullet, target, point );
	}

	public override void TargetDetected ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;

		if( !ActionCam.HitTarget )
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ActionBullet( 10f );
			ActionCam.SlowmotionNow( 0.01f, 10f );
			ActionCam.Follow = true;
			// Copies the current Length into LengthOffset before the camera is repositioned.
			ActionCam.LengthOffset = ActionCam.Length;
			ActionCam.SetPosition( bullet.transform.position + bullet.transform.right - bullet.transform.forward, ActionCam.Detected );
		}
		base.TargetDetected( bullet, target, point );
	}
	
	public override void TargetHited ( AS_Bullet bullet, AS_BulletHiter target, Vector3 point )
	{
		if( ActionCam == null ) return;
		
		ActionCam.Follow = false;
		ActionCam.ObjectFollowing = target.gameObject;
		ActionCam.ObjectLookAt = target.gameObject;
		ActionCam.ActionBullet( 3f );
		ActionCam.Slowmotion( 0.05f, 3.2f );
		ActionCam.SetPosition( point + bullet.transform.right, ActionCam.Detected );

		base.TargetHited( bullet, target, point );
	}
}
