/*
 * Drives movement and helper scripts through simulated time and checks where they end up or which
 * way they face. It covers patrols and cars going through their points, objects switched on by a
 * schedule, and helicopters that stop once their enemy is gone. It also checks spinners and
 * look-at scripts, and small helpers for velocity, interpolation, accelerometer calibration and
 * camera animations. Directions and positions are compared with Near's tolerance rather than exact
 * equality.
 */
using UnityEngine;
using Xunit;

// Movers, spinners and followers, and the small helpers.
public class WorldTests : Scene
{
	static void Near (Vector3 expected, Vector3 actual)
	{
		// The tolerance is 0.001 units, and the message prints both vectors on failure.
		Assert.True (Vector3.Distance (expected, actual) < 1e-3f, expected + " != " + actual);
	}

	[Fact]
	public void PatrolAndCarsReachTheirPoints ()
	{
		enemy patrol = Add<enemy> (Make ("Patrol"));
		patrol.gameObject.AddComponent<Animation> ();
		// The patrol walks between A at z = 3 and B at z = −3; it faces −z after 2.1 s and +z
		// after 4 more.
		patrol.target1 = Make ("A", 0, 0, 3);
		patrol.target2 = Make ("B", 0, 0, -3);
		Engine.Run (2.1f);
		Near (new Vector3 (0, 0, -1), patrol.transform.forward);
		Assert.True (patrol.GetComponent<Animation> ().IsPlaying ("WalkNormal"));
		Engine.Run (4);
		Near (new Vector3 (0, 0, 1), patrol.transform.forward);

		MoveEnemyCars car = Add<MoveEnemyCars> ();
		car.speed = 6;
		// The car's four targets are wired objects from Add, moved into a path that turns at each
		// point.
		car.target1.transform.position = new Vector3 (0, 0, 5);
		car.target2.transform.position = new Vector3 (5, 0, 5);
		car.target3.transform.position = new Vector3 (5, 0, 10);
		car.target4.transform.position = new Vector3 (20, 0, 10);
		// Past target1 to target3 in one frame, each turn full: at target3 it faces target4.
		Engine.Frame (1 / 6f);
		Near (new Vector3 (1, 0, 0), car.transform.forward);
		// Within 5 s the car gets within 1 unit of target4; it then holds still for a further
		// second.
		Until (() => Vector3.Distance (car.transform.position, car.target4.transform.position) < 1, 5);
		Vector3 stop = car.transform.position;
		Engine.Run (1);
		Near (stop, car.transform.position);
	}

	[Fact]
	public void TimedCarsAndHelicoptersSwitchOnInOrder ()
	{
		CarsMove cars = Add<CarsMove> ();
		CarsMovepath2 path2 = Add<CarsMovepath2> ();
		Helimoves helis = Add<Helimoves> ();
		Helimovemenu menuHelis = Add<Helimovemenu> ();
		// Everything starts inactive, so each switch-on is seen.
		foreach (GameObject[] all in new[] { cars.Cars, path2.Cars, helis.Heli, menuHelis.Heli })
			foreach (GameObject g in all) g.SetActive (false);
		(GameObject[] list, float[] times)[] expected = {
			(cars.Cars, new float[] { 7, 14, 21, 28 }), (path2.Cars, new float[] { 2, 4, 6, 8, 13, 18, 23 }),
			(helis.Heli, new float[] { 10, 20 }), (menuHelis.Heli, new float[] { 5, 10 }) };
		Engine.Run (0.25f);
		// Samples at 0.25, 0.75, … never land on a scheduled time, so each object must be active
		// exactly when t has passed its time; for example Cars[0] is off at 6.75 and on at 7.25.
		for (float t = 0.25f; t < 30; t += 0.5f) {
			foreach ((GameObject[] list, float[] times) in expected)
				for (int i = 0; i < times.Length; i++)
					Assert.Equal (t > times[i], list[i].activeSelf);
			Engine.Run (0.5f);
		}
		// Runs on to 35.75 s in all, so each scheduled Invoke has fired.
		Engine.Run (5.5f);
		Assert.Contains ("Trying to Invoke method: CarsMove.ActivateCar5 couldn't be called.", Engine.Log);
		Assert.Contains ("Trying to Invoke method: CarsMovepath2.ActivateCar8 couldn't be called.", Engine.Log);
	}

	[Fact]
	public void HelicoptersStopAndDriftOnceTheirEnemyIsGone ()
	{
		HeliRunAway runAway = Add<HeliRunAway> ();
		hoMove[] paths = new hoMove[3];
		for (int i = 0; i < 3; i++) {
			Make ("Enemy" + i).tag = "MyEnemy" + (i + 1);
			// Fields Heli1 to Heli3 are read by name and each gets a hoMove toward z = 100 at
			// speed 10; enemies are tagged MyEnemy1 to MyEnemy3.
			GameObject heli = (GameObject)typeof (HeliRunAway).GetField ("Heli" + (i + 1)).GetValue (runAway);
			paths[i] = heli.AddComponent<hoMove> ();
			paths[i].waypoints = new[] { Make ("Waypoint", 0, 0, 100).transform };
			paths[i].speed = 10;
		}
		Engine.Run (1);
		Object.Destroy (GameObject.FindGameObjectWithTag ("MyEnemy2"));
		Engine.Frame ();
		Vector3 stopped = paths[1].transform.position;
		// Heli 2 holds still for 4.9 s after its enemy goes, while heli 1 has passed z = 55; in
		// the next 0.2 s heli 2 moves again.
		Engine.Run (4.9f);
		Near (stopped, paths[1].transform.position);
		Assert.True (paths[0].transform.position.z > 55);
		Engine.Run (0.2f);
		Assert.True (paths[1].transform.position.z > stopped.z + 0.1f);
	}

	[Fact]
	public void SpinnersTurnAndFollowersFollow ()
	{
		TyreMoves tyre = Add<TyreMoves> ();
		rotatebullet bullet = Add<rotatebullet> ();
		Loading loading = Add<Loading> ();
		AS_rotation rotation = Add<AS_rotation> ();
		rotation.Speed = new Vector3 (0, 5, 0);
		smoothlookAtCS smooth = Add<smoothlookAtCS> ();
		smooth.target = Make ("Target", 10, 0, 0).transform;
		look_at_camp look = Add<look_at_camp> ();
		look.camp.transform.position = new Vector3 (0, 0, -5);
		EnemiesLookPlayer lookPlayer = Add<EnemiesLookPlayer> ();
		Make ("Player", 3, 0, 10).tag = "Player";
		lookPlayer.grabeEnemy.transform.position = new Vector3 (3, 0, 0);
		deadbodyposition deadBody = Add<deadbodyposition> ();
		deadBody.grabeEnemy.transform.position = new Vector3 (1, 2, 3);
		TestEnableCamera cameras = Add<TestEnableCamera> ();
		cameras.othercamera.enabled = false;
		// Spinners run at half time scale for just under a second.
		Time.timeScale = 0.5f;
		Engine.Run (1 - 1e-4f);

		// Angles are compared as rotated axes, so 600° and 240° count as the same turn.
		Near (Quaternion.Euler (0, 0, -200) * Vector3.right, tyre.transform.right);
		Near (Quaternion.Euler (0, 0, 600) * Vector3.right, bullet.transform.right);
		Near (Quaternion.Euler (0, 0, -420) * Vector3.right, loading.transform.right);
		Near (Quaternion.Euler (0, 300, 0) * Vector3.forward, rotation.transform.forward);
		// The smooth look-at has turned part of the way toward the target at x = 10, but not all
		// of it.
		Assert.True (smooth.transform.forward.x > 0.3f && smooth.transform.forward.x < 0.99f);
		Near (new Vector3 (0, 0, -1), look.transform.forward);
		// This enemy moves to grabeEnemy at (3, 0, 0) and turns to face the player at (3, 0, 10),
		// that is +z.
		Near (new Vector3 (3, 0, 0), lookPlayer.transform.position);
		Near (new Vector3 (0, 0, 1), lookPlayer.transform.forward);
		Near (new Vector3 (1, 2, 3), deadBody.transform.position);
		Assert.False (cameras.mycamera.enabled);

		Engine.Run (3.1f);
		// After a few more seconds the target is cleared and the facing stays fixed.
		Assert.Null (smooth.target);
		Vector3 facing = smooth.transform.forward;
		Engine.Run (1);
		Near (facing, smooth.transform.forward);
	}

	[Fact]
	public void SmallHelpersDoWhatTheirCommentsSay ()
	{
		velocityMinimizer minimizer = Add<velocityMinimizer> ();
		Rigidbody body = minimizer.gameObject.AddComponent<Rigidbody> ();
		body.velocity = new Vector3 (3, 4, 0);
		testeeee lerp = Add<testeeee> ();
		AccelerometerCalibrator calibrator = Add<AccelerometerCalibrator> ();
		Input.acceleration = new Vector3 (0, -1, 0);
		Engine.Frame ();
		// A velocity of (3, 4, 0) has length 5 and comes out as (0.6, 0.8, 0), length 1.
		Near (new Vector3 (0.6f, 0.8f, 0), body.velocity);
		// 10 + 10 × 5 / 60 ≈ 10.833.
		Assert.Equal (10 + 10 * 5 / 60f, lerp.transform.position.x, 4);
		Near (new Vector3 (0, -1, 0), AccelerometerCalibrator.CalliberatedInput);
		AccelerometerCalibrator.Calliberate ();
		Input.acceleration = new Vector3 (0.2f, -1, 0);
		Engine.Frame ();
		// Calibrating at (0, −1, 0) makes later input relative to it: (0.2, −1, 0) reads as (0.2,
		// 0, 0).
		Near (new Vector3 (0.2f, 0, 0), AccelerometerCalibrator.CalliberatedInput);

		// "off" makes the body kinematic, and within 0.32 s it is non-kinematic again.
		minimizer.Invoke ("off", 0);
		Engine.Frame ();
		Assert.True (body.isKinematic);
		Engine.Run (0.32f);
		Assert.False (body.isKinematic);

		// The shared filter starts at 8; after two instances run a frame it is 1, and the first
		// one plays actionCamAnim_new6.
		ActionCameraAnimations.randomFilterActive = 8;
		ActionCameraAnimations first = Add<ActionCameraAnimations> (), second = Add<ActionCameraAnimations> ();
		first.gameObject.AddComponent<Animation> ();
		second.gameObject.AddComponent<Animation> ();
		Engine.Frame ();
		Assert.Equal (1, ActionCameraAnimations.randomFilterActive);
		Assert.True (first.GetComponent<Animation> ().IsPlaying ("actionCamAnim_new6"));
	}
}
