using AirpushSDK;
using UnityEngine;
using UnityEngine.UI;

// The host's part for mission 1 (scene 2, "sniper"): builds the objects its scene holds, presses the
// rifle's fire button once and runs frames; what happens is the game's code.
static class Program
{
	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject g = new GameObject (name);
		// Sets the parent before the position, so x, y and z are world coordinates: Head at (0,
		// 1.7, 40) under Terrorist at (0, 0, 40) gets the local offset (0, 1.7, 0).
		g.transform.parent = parent;
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	static void Main ()
	{
		// Set before any component is added, so every script reading the scene number sees scene
		// 2.
		Application.loadedLevel = 2;
		GameObject gamePlayWindow = Make ("GamePlayWindow"), resumeWindow = Make ("ResumeWindow");
		GameObject completeWindow = Make ("MissionCompleteWindow"), failWindow = Make ("MissionFailWindow");
		GameObject zooming = Make ("Zooming"), fpsgun = Make ("FPSGun", 0, 1.5f, 0);
		resumeWindow.SetActive (false);
		failWindow.SetActive (false);
		Camera cam1 = Make ("Camera1").AddComponent<Camera> (), cam2 = Make ("Camera2").AddComponent<Camera> ();
		Camera scope = Make ("ScopeCamera").AddComponent<Camera> ();
		scope.enabled = false;
		Make ("Player").tag = "Player";
		Image nextMission = Make ("NextMissionBar").AddComponent<Image> ();
		nextMission.fillAmount = 0;

		GameObject actionCam = Make ("ActionCamera");
		actionCam.AddComponent<Camera> ().enabled = false;
		AP_BulletFollowPreset preset = Make ("ActionPreset").AddComponent<AP_BulletFollowPreset> ();
		preset.ActionCam = actionCam.AddComponent<AS_ActionCamera> ();

		// The bullet prefab: AS_Bullet on the root, the kill cam on a child.
		GameObject bullet = Make ("Bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<AS_Bullet> ().enabled = false;
		bullet.GetComponent<AS_Bullet> ().Damage = 40;
		// The bullet sits unrotated at the origin, so the world position (0, 0.2, -1) is also the
		// kill cam's offset from the bullet.
		GameObject killCam = Make ("KillCam", 0, 0.2f, -1, bullet.transform);
		killCam.tag = "myActionCam";
		killCam.AddComponent<Camera> ();
		killCam.AddComponent<myActionCam> ();
		Engine.Prefab (bullet);

		Gun gun = fpsgun.AddComponent<Gun> ();
		gun.Bullet = bullet;
		gun.Muzzle = Make ("Muzzle", 0, 1.5f, 0, fpsgun.transform).transform;
		gun.ActionPreset = preset;
		gun.ScopeCamera = scope;

		// One terrorist patrolling on the nearby building, with head and body zones.
		GameObject enemy = Make ("Terrorist", 0, 0, 40);
		Status status = enemy.AddComponent<Status> ();
		enemy.AddComponent<Animation> ();
		enemy enemyPatrol = enemy.AddComponent<enemy> ();
		enemyPatrol.target1 = Make ("PatrolA", 6, 0, 40);
		enemyPatrol.target2 = Make ("PatrolB", -6, 0, 40);
		GameObject head = Make ("Head", 0, 1.7f, 40, enemy.transform);
		head.AddComponent<Collider> ().size = new Vector3 (0.3f, 0.3f, 0.3f);
		head.AddComponent<Hit_Head> ();
		GameObject body = Make ("Body", 0, 1, 40, enemy.transform);
		body.tag = "Enemy";
		body.AddComponent<Collider> ().size = new Vector3 (0.6f, 1, 0.4f);
		body.AddComponent<Hit_Body> ().enemybody = body.transform;

		GameObject controller = Make ("LevelController");
		controller.AddComponent<AudioSource> ();
		level1 level = controller.AddComponent<level1> ();
		level.cam = scope.gameObject;
		level.MissionCompleteWindow1 = completeWindow;
		level.GamePlayWindow = gamePlayWindow;
		level.Actioncam = actionCam;
		level.gameplaysoundoff = controller;
		level.Resumwindow = resumeWindow;
		// Both enemy counts are 1, matching the single terrorist.
		level.EnumCount1 = 1;
		level.Missionfail = failWindow;
		level.fpsgun = fpsgun;
		level.zooming = zooming;
		level.cam1 = cam1.gameObject;
		level.cam2 = cam2.gameObject;
		level.imgnxtmisn = nextMission;
		GUIconttrols gui = controller.AddComponent<GUIconttrols> ();
		gui.GamePlayWindow = gamePlayWindow;
		gui.ResumeWindow = resumeWindow;
		gui.Actioncam = actionCam;
		gui.Missioncompletewindow = completeWindow;
		gui.Missionfailwindow = failWindow;
		gui.zooming = zooming;
		gui.enemycount = 1;
		enemyalert alert = controller.AddComponent<enemyalert> ();
		alert.enemy = enemy;
		alert.health = Make ("HealthBar").AddComponent<Image> ();
		alert.Imgmisinfail = Make ("FailBar").AddComponent<Image> ();
		alert.MissiofailedWindow = failWindow;
		alert.Gameplaywindow = gamePlayWindow;
		alert.Actioncam = actionCam;
		alert.fpsgun = fpsgun;
		alert.cam1 = cam1.gameObject;
		alert.cam2 = cam2.gameObject;
		alert.zooming = zooming;
		alert.Muzzleflash = Make ("EnemyMuzzleFlash");
		alert.Muzzleflash.AddComponent<AudioSource> ();
		alert.Muzzleflash.SetActive (false);

		// A first frame before aiming, so the scene's components have started before the shot.
		Engine.Frame ();
		// The muzzle at (0, 1.5, 0) and the head at (0, 1.7, 40) are about 40.0 units apart,
		// almost straight along z.
		gun.Muzzle.LookAt (head.transform);
		Debug.Log ("-- fire at the terrorist's head, " + Vector3.Distance (gun.Muzzle.position, head.transform.position).ToString ("F1") + " units away");
		gun.Fire ();
		while (status.hp == 100) Engine.Frame ();
		Debug.Log ("-- head hit: " + (100 - status.hp) + " damage, hp " + status.hp);
		// Destroy takes effect only at the end of a frame, so one more frame is needed before the
		// terrorist compares equal to null.
		Engine.Frame ();
		Debug.Log ("-- terrorist gone: " + (enemy == null) + ", enemies left " + GUIconttrols.instanceCount);
		while (!completeWindow.activeSelf) Engine.Frame ();
		Debug.Log ("-- mission complete window shown, time scale " + Time.timeScale);
		// Fills the bar by 0.05 a frame until a scene load is requested; from 0 it reaches 1 after
		// 20 frames.
		while (Engine.Loads.Count == 0) {
			nextMission.fillAmount += 0.05f; // the window's animation
			Engine.Frame ();
		}
		Debug.Log ("-- missioncomplete1 = " + PlayerPrefs.GetInt ("missioncomplete1") + ", level_to_play = " + PlayerPrefs.GetInt ("level_to_play"));
		Debug.Log ("-- scene " + Application.loadedLevel + " (" + Application.loadedLevelName + ")");

		// The ad scene.
		GameObject ads = Make ("Ads");
		DemoAdShow demo = ads.AddComponent<DemoAdShow> ();
		demo.m_AdListener = ads.AddComponent<AdListenerManager> ();
		demo.m_adManager = ads.AddComponent<CallAdManager> ();
		Engine.Frame ();
		Debug.Log ("-- scene " + Application.loadedLevel + " (" + Application.loadedLevelName + "), time scale " + Time.timeScale);
	}
}
