using UnityEngine;

/// <summary>
/// Base of the action camera presets: keeps the camera's state through a shot.
/// </summary>
public class AS_ActionPreset : MonoBehaviour {

	public AS_ActionCamera ActionCam;

	public virtual void Shoot (GameObject bullet)
	{
		ActionCam.HitTarget = false;
	}

	public virtual void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.InAction = true;
	}

	public virtual void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.Detected = true;
	}

	public virtual void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.HitTarget = true;
	}
}
