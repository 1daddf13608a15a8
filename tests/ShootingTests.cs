/*
 * Checks shooting end to end. Each enemy is a root with Status and a tagged child collider
 * carrying a hit-zone script. Rifle builds a Gun whose bullet is a prefab. Each test fires, steps
 * frames until the hit lands, and then checks hit points, Time.timeScale and the action camera.
 */
using System;
using UnityEngine;
using Xunit;

// The rifle, the bullet and its hit zones, Status, the action camera presets and the kill cam.
public class ShootingTests : Scene
{
	/// <summary>
	/// The zone is a child at the root's position, so the bullet hits the zone while the damage
	/// ends up on the root's Status.
	/// </summary>
	static Status Enemy<T> (float x, float z, string tag = "Untagged") where T : AS_BulletHiter, new ()
	{
		GameObject root = Make ("Enemy", x, 1, z);
		GameObject zone = Make ("Zone", x, 1, z, root.transform);
		Collider (zone, tag);
		zone.AddComponent<T> ();
		return root.AddComponent<Status> ();
	}

	internal static Gun Rifle (AS_ActionPreset preset = null, GameObject bullet = null)
	{
		// The default bullet does 10 damage and is tagged "Bullet", so a test can find it in the
		// scene.
		if (bullet == null) {
			bullet = Make ("Bullet");
			bullet.tag = "Bullet";
			bullet.AddComponent<AS_Bullet> ().Damage = 10;
			bullet.AddComponent<TrailRenderer> ();
		}
		Gun gun = Make ("Gun").AddComponent<Gun> ();
		gun.Bullet = Engine.Prefab (bullet);
		// The muzzle sits at height 1, the same height as the enemies, so a shot reaches a zone
		// set level with it.
		gun.Muzzle = Make ("Muzzle", 0, 1, 0).transform;
		// AP_FastHit is the default preset when none is given.
		gun.ActionPreset = preset ?? Make ("Preset").AddComponent<AP_FastHit> ();
		gun.ScopeCamera = Make ("Scope").AddComponent<Camera> ();
		gun.ScopeCamera.enabled = false;
		Engine.Frame ();
		return gun;
	}

	[Fact]
	public void RifleZoomsAndItsShotTakesTripleDamageAtTheHead ()
	{
		Status status = Enemy<Hit_Head> (0, 20);
		Gun gun = Rifle ();
		gun.Zoom ();
		Assert.True (gun.ScopeCamera.enabled && Gun.checkzoom);
		gun.Zoom ();
		Assert.False (gun.ScopeCamera.enabled || Gun.checkzoom);

		// Zoom has been toggled back off before firing, so this shot is unscoped.
		gun.Fire ();
		Assert.True (Gun.start_fire);
		Until (() => status.hp < 100);
		// 10 damage at the head leaves 70 of 100, so the head zone triples the damage.
		Assert.Equal (70, status.hp);
		Assert.True (GameObject.FindGameObjectWithTag ("Bullet") == null);
	}

	[Fact]
	public void BodyZonesTakeTheBulletsDamageAndNormalZonesNone ()
	{
		// Three enemies side by side at z = 10; the muzzle moves to each x in turn so each shot
		// meets one zone.
		Status normal = Enemy<Hit_Normal> (-3, 10), body = Enemy<Hit_Body> (0, 10, "civilbody"), level5 = Enemy<Hit_Bodylevel5> (3, 10);
		Gun gun = Rifle ();
		foreach (float x in new float[] { -3, 0, 3 }) {
			gun.Muzzle.position = new Vector3 (x, 1, 0);
			gun.Fire ();
			// Half a second per shot lets each bullet finish before the next is fired.
			Engine.Run (0.5f);
		}
		// Normal zone takes nothing, the body and level-5 body zones take the plain 10.
		Assert.Equal (new[] { 100, 90, 90 }, new[] { normal.hp, body.hp, level5.hp });
		Assert.DoesNotContain (Engine.Log, line => line.StartsWith ("Exception"));
	}

	[Fact]
	public void KillingHitCountsTheEnemyOffAndLeavesItsDeadBody ()
	{
		// Starting the count at 1 lets the test see the kill take it to 0.
		GUIconttrols.instanceCount = 1;
		Status status = Enemy<Hit_Head> (0, 10);
		GameObject corpse = Make ("Corpse");
		corpse.AddComponent<AS_RagdollReplace> ();
		status.DeadBody = Engine.Prefab (corpse);
		Gun gun = Rifle ();
		gun.Bullet.GetComponent<AS_Bullet> ().Damage = 40;
		gun.Fire ();
		// Unity's overloaded == makes a destroyed component compare equal to null; fields already
		// set on the C# object stay readable.
		Until (() => status == null);

		Assert.Equal (0, GUIconttrols.instanceCount);
		// 40 damage at the head counts triple, so 100 − 120 = −20.
		Assert.Equal (-20, status.hp);
		// A further hit on the dead enemy must not lower the count below 0.
		status.ApplyDamage (40, Vector3.zero);
		Assert.Equal (0, GUIconttrols.instanceCount);
		GameObject body = GameObject.Find ("Corpse");
		// The dead body is spawned at the enemy root's position, (0, 1, 10).
		Assert.Equal (new Vector3 (0, 1, 10), body.transform.position);
		Engine.Frame ();
		Assert.Equal (body, body.GetComponent<AS_RagdollReplace> ().LootAtObject);
	}

	[Fact]
	public void Level5StatusMarksDeathAndCopiesAPoseByName ()
	{
		// The constructor does not reset this static, so the test clears it itself.
		Status_level5.Enemy_Death = false;
		GameObject enemy = Make ("Enemy");
		enemy.AddComponent<Animation> ();
		Status_level5 status = enemy.AddComponent<Status_level5> ();
		// 60 of 100 is not lethal, yet the fall animation already starts; the second 60 crosses
		// zero.
		status.ApplyDamage (60, Vector3.zero);
		Assert.False (Status_level5.Enemy_Death);
		Assert.True (enemy.GetComponent<Animation> ().IsPlaying ("DeathFallingFront"));
		status.ApplyDamage (60, Vector3.zero);
		Assert.True (Status_level5.Enemy_Death);

		GameObject src = Make ("Pose", 1, 2, 3), dst = Make ("Ragdoll");
		Make ("Arm", 4, 5, 6, src.transform);
		Transform arm = Make ("Arm", 0, 0, 0, dst.transform).transform, tail = Make ("Tail", 7, 7, 7, dst.transform).transform;
		// The root position is copied; the child "Arm" is matched by name and copied; "Tail" has
		// no match in the source and keeps its local position.
		status.CopyTransformsRecurse (src.transform, dst);
		Assert.Equal (new Vector3 (1, 2, 3), dst.transform.position);
		Assert.Equal (new Vector3 (4, 5, 6), arm.position);
		Assert.Equal (new Vector3 (7, 7, 7), tail.localPosition);
	}

	[Theory]
	[InlineData (typeof (AP_BulletFollowPreset), 0.01f)]
	[InlineData (typeof (AP_FastHit), 0.2f)]
	[InlineData (typeof (AP_HitSlowPreset), 0.1f)]
	[InlineData (typeof (AP_SlowHitPreset), 0.1f)]
	public void PresetDrivesTheActionCameraThroughTheShot (Type type, float scaleAtHit)
	{
		Enemy<Hit_Normal> (0, 30);
		GameObject cam = Make ("ActionCamera");
		cam.AddComponent<Camera> ().enabled = false;
		AS_ActionPreset preset = (AS_ActionPreset)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (Make ("Preset"), null);
		preset.ActionCam = cam.AddComponent<AS_ActionCamera> ();
		// Set to true beforehand, so the next assert shows Fire clears it.
		preset.ActionCam.HitTarget = true;
		Rifle (preset).Fire ();
		Assert.False (preset.ActionCam.HitTarget);
		Until (() => preset.ActionCam.HitTarget);

		Assert.True (preset.ActionCam.InAction && preset.ActionCam.Detected && cam.GetComponent<Camera> ().enabled);
		Assert.Equal (scaleAtHit, Time.timeScale, 3);
		// At the hit the action camera is between 0.5 and 12 units from the enemy at (0, 1, 30).
		Assert.InRange (Vector3.Distance (cam.transform.position, new Vector3 (0, 1, 30)), 0.5f, 12);
		// Four seconds later the preset has restored normal time and disabled the camera.
		Engine.Run (4);
		Assert.Equal (1, Time.timeScale);
		Assert.False (cam.GetComponent<Camera> ().enabled);
	}

	[Fact]
	public void KillCamSlowsTheBulletDetachesNearTheEnemyAndIsRemoved ()
	{
		Enemy<Hit_Normal> (0, 30, "Enemy");
		GameObject bullet = Make ("Bullet");
		bullet.AddComponent<AS_Bullet> ().enabled = false;
		// The kill cam is a tagged child of the bullet prefab, and the bullet script starts
		// disabled.
		Make ("KillCam", 0, 0, 0, bullet.transform).AddComponent<myActionCam> ().gameObject.tag = "myActionCam";
		Rifle (null, bullet).Fire ();
		Engine.Frame ();
		Assert.Equal (0.01f, Time.timeScale);
		GameObject cam = GameObject.FindGameObjectWithTag ("myActionCam");
		// The camera is the flying bullet's child, so its root gives that bullet instance.
		AS_Bullet flying = cam.transform.root.GetComponent<AS_Bullet> ();
		Until (() => flying.enabled);
		// With the enemy 30 units off: 30 / 50 = 0.6, times 0.1 is 0.06, plus 0.01 gives 0.07.
		Assert.Equal (0.01f + 30f / 50 * 0.1f, Time.timeScale, 4);

		Until (() => cam.transform.parent == null);
		// The camera leaves the bullet about 4.5 to 5.18 units from the enemy.
		Assert.InRange (Vector3.Distance (cam.transform.position, new Vector3 (0, 1, 30)), 4.5f, 5.18f);
		Until (() => cam == null);
		Assert.Equal (0.3f, Time.timeScale);
	}
}
