using UnityEngine;

/// <summary>
/// The player's rifle: Fire spawns the bullet at the muzzle and hands it to the action preset; Zoom
/// turns the scope on or off.
/// </summary>
public class Gun : MonoBehaviour {

	public static bool checkzooming;
	public static bool checkzoom;
	public static bool start_fire;
	public static int enemycounter;
	public GameObject Bullet;
	public Transform Muzzle;
	public AS_ActionPreset ActionPreset;
	public Camera ScopeCamera;

	// Each mission's rifle starts unfired, so its enemies patrol until the first shot.
	void Start ()
	{
		start_fire = false;
	}

	public void Fire ()
	{
		GameObject bullet = Instantiate (Bullet, Muzzle.position, Muzzle.rotation);
		bullet.GetComponent<AS_Bullet> ().ActionPreset = ActionPreset;
		ActionPreset.Shoot (bullet);
		// Alerts the enemies.
		start_fire = true;
	}

	public void Zoom ()
	{
		ScopeCamera.enabled = !ScopeCamera.enabled;
		checkzoom = ScopeCamera.enabled;
	}
}
