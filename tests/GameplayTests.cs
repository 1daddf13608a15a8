/*
 * Drives the gameplay scripts one Engine.Frame or Engine.Run at a time and checks pausing, the
 * scenes the result buttons load, three ways a mission fails, and the ad calls. Gui and Alerted
 * build the fixtures the tests share, and AssertPaused checks five pause signals together. The
 * failure tests follow one pattern: a fail window appears with Time.timeScale at 0.000001, and
 * only filling its bar stores the current scene under level_to_play and loads scene 7. Static
 * flags such as Gun.start_fire and GUIconttrols.instanceCount are set directly on their classes.
 */
using System;
using AirpushSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Pause, result buttons, the ways a mission fails, and the ads.
public class GameplayTests : Scene
{
	/// <summary>
	/// Hides the complete, fail and resume windows so each test starts from plain play, then runs
	/// one frame before handing back the controller.
	/// </summary>
	static GUIconttrols Gui ()
	{
		GUIconttrols gui = Add<GUIconttrols> ();
		gui.Missioncompletewindow.SetActive (false);
		gui.Missionfailwindow.SetActive (false);
		gui.ResumeWindow.SetActive (false);
		Engine.Frame ();
		return gui;
	}

	// A patrolling enemy with its enemyalert on an object of its own, as a scene with several enemies has it.
	static enemyalert Alerted (string name)
	{
		// The foe stands 10 units along z. Facing a player at the origin therefore turns its
		// forward to (0, 0, -1), which one test checks.
		GameObject foe = Make (name, 0, 0, 10);
		foe.AddComponent<Animation> ();
		Add<enemy> (foe);
		enemyalert alert = Add<enemyalert> ();
		alert.enemy = foe;
		// The flash starts hidden, so a later activeSelf check shows whether this enemy fired.
		alert.Muzzleflash.SetActive (false);
		return alert;
	}

	/// <summary>
	/// Checks every pause signal at once. In the unpaused case the flag check only requires that
	/// level4.checkpause and level3.checkpause3 are not both set, so true and false passes.
	/// </summary>
	static void AssertPaused (GUIconttrols gui, bool paused)
	{
		Assert.Equal (paused, gui.ResumeWindow.activeSelf);
		Assert.Equal (!paused, gui.GamePlayWindow.activeSelf);
		Assert.Equal (paused, level4.checkpause && level3.checkpause3);
		Assert.Equal (paused, AdsManager.SharedObject ().bannerShowing);
		// Pause lowers time to 0.000001, not 0, so the check compares against that exact value.
		Assert.Equal (paused ? 0.000001f : 1, Time.timeScale);
	}

	[Fact]
	public void PauseButtonThenBackKeyResumesAndResultWindowsLockTheKey ()
	{
		GUIconttrols gui = Gui ();
		gui.OnPause ();
		AssertPaused (gui, true);
		// The pause button asks for the interstitial with placement default, while the Escape path
		// below asks for Default.
		Assert.Contains ("HZInterstitialAd.Show default", HeyzapAds.calls);
		Escape ();
		AssertPaused (gui, false);
		Escape ();
		AssertPaused (gui, true);
		Assert.Contains ("HZInterstitialAd.Show Default", HeyzapAds.calls);
		gui.OnResume ();
		AssertPaused (gui, false);
		Escape ();
		AssertPaused (gui, true);
		Escape ();

		// Once a result window is shown and a frame has passed, Escape must leave the game
		// unpaused.
		gui.Missioncompletewindow.SetActive (true);
		Engine.Frame ();
		Escape ();
		AssertPaused (gui, false);
	}

	/// <summary>
	/// Each button runs from a frozen scene 4 and must bring time back to 1. The loads come in
	/// order: NextMission 0, MAinMenu 0, Retry 4 (the current scene), Replay 5 and Next 5 (both the
	/// stored level_to_play), then Home 0.
	/// </summary>
	[Fact]
	public void ResultButtonsLoadTheirScenesAtNormalTime ()
	{
		GUIconttrols gui = Gui ();
		PlayerPrefs.SetInt ("level_to_play", 5);
		GameOverScript over = Add<GameOverScript> ();
		foreach (Action button in new Action[] { gui.NextMission, gui.MAinMenu, gui.Retry,
				() => over.OnActionUp ("Replay"), () => over.OnActionUp ("Next") }) {
			// Reset before every button, so each load is judged from the same scene and from
			// frozen time.
			Application.loadedLevel = 4;
			Time.timeScale = 0.000001f;
			button ();
			Engine.Frame ();
			Assert.Equal (1, Time.timeScale);
		}
		over.OnActionUp ("Home");
		Engine.Frame ();
		Assert.Equal (new[] { 0, 0, 4, 5, 5, 0 }, Engine.Loads);

		// isGameOver picks the panel GameOverScript shows at start: 1 gives the game-over panel
		// and 0 gives the level-complete panel.
		foreach (int gameOver in new[] { 1, 0 }) {
			PlayerPrefs.SetInt ("isGameOver", gameOver);
			over = Add<GameOverScript> ();
			Engine.Frame ();
			Assert.Equal (gameOver == 1, over.gameOverPanel.activeSelf);
			Assert.Equal (gameOver == 0, over.levelCompletePanel.activeSelf);
		}

		// A mission retried after a shot starts with its enemy patrolling until the rifle fires.
		Gun.start_fire = true;
		// Gun.start_fire is static and outlives the reload, so the patrol stays enabled below only
		// if Retry clears it.
		gui.Retry ();
		Engine.Frame ();
		Make ("Player").tag = "Player";
		enemy patrol = Alerted ("Foe").enemy.GetComponent<enemy> ();
		Gun gun = ShootingTests.Rifle ();
		Engine.Frame ();
		Assert.True (patrol.enabled);
		// Firing sets off the alert, and by the next frame the patrol is disabled.
		gun.Fire ();
		Engine.Frame ();
		Assert.False (patrol.enabled);
	}

	// A civilian shot by a running enemy fails the mission and sends scene 7 back to this level. The
	// civilian's crouch and the enemy's fire clip play through at their last waypoints.
	static void CivilianShot<TEnemy, TCivilian> (string crouchClip, string deathClip) where TEnemy : MonoBehaviour, new () where TCivilian : MonoBehaviour, new ()
	{
		// Scene 5 is the value that filling the bar must store under level_to_play.
		Application.loadedLevel = 5;
		GameObject civilian = Make ("Civilian", 0, 0, 10);
		Collider (civilian, "civilbody");
		civilian.AddComponent<Animation> ();
		TCivilian run = Add<TCivilian> (civilian);
		// All three hideouts sit on the civilian itself, so it is already at its last waypoint and
		// its crouch starts at once.
		for (int i = 1; i <= 3; i++) Set (run, "ctarget" + i, Make ("Hideout", 0, 0, 10));
		TEnemy attacker = Add<TEnemy> (Make ("Attacker", 0, 0, 0));
		attacker.gameObject.AddComponent<Animation> ();
		// The attacker's waypoints lie 1, 2 and 3 units along z, short of the civilian at 10.
		for (int i = 1; i <= 3; i++) Set (attacker, "target" + i, Make ("Point", 0, 0, i));
		Set (attacker, "civilian", civilian);
		Set (attacker, "rcins", Make ("Muzzle", 0, 1, 3));
		// Read by reflection, since TEnemy is only known to be a MonoBehaviour.
		GameObject window = (GameObject)typeof (TEnemy).GetField ("MissionFailedWindow").GetValue (attacker);
		Image bar = (Image)typeof (TEnemy).GetField ("Imgmisinfail").GetValue (attacker);
		bar.fillAmount = 0;
		window.SetActive (false);

		Engine.Run (0.5f);
		// After 0.5 s the crouch clip has run between 0.4 and 0.5 s, so it began within the first
		// 0.1 s and was not restarted.
		Assert.InRange (civilian.GetComponent<Animation> ()[crouchClip].time, 0.4f, 0.5f);
		Until (() => window.activeSelf, 5);
		// The fire clip has advanced past 0.05 s, which shows it actually played and was not only
		// queued.
		Assert.True (attacker.GetComponent<Animation> ()["StandingFire0Degree"].time > 0.05f);
		Assert.True (civilian.GetComponent<Animation> ().IsPlaying (deathClip));
		Assert.False (run.enabled);
		Assert.True (level4.civildeath);
		Assert.Equal (0.000001f, Time.timeScale);
		Fill (bar);
		Assert.Equal (5, PlayerPrefs.GetInt ("level_to_play"));
		Assert.Equal (new[] { 7 }, Engine.Loads);
	}

	[Fact]
	public void CivilianShotFailsTheMission ()
	{
		CivilianShot<EnemyRunAndAttack, CivilianRun> ("maleCrouch", "maleDeath01");
	}

	[Fact]
	public void FemaleCivilianShotFailsTheMission ()
	{
		CivilianShot<EnemyRunAndAttack1, CivillianFemaleRun> ("crouch", "death01");
	}

	[Fact]
	public void AlertedEnemyShootsBackDrainsHealthAndFailsTheMission ()
	{
		Application.loadedLevel = 2;
		GUIconttrols.instanceCount = 1;
		Make ("Player").tag = "Player";
		enemyalert alert = Alerted ("Foe");
		GameObject foe = alert.enemy;
		enemy patrol = foe.GetComponent<enemy> ();
		alert.Imgmisinfail.fillAmount = 0;
		alert.MissiofailedWindow.SetActive (false);
		// A second alerted enemy, killed before its shot, never fires back.
		enemyalert killedAlert = Alerted ("Killed");
		// Both alerts drain the same health bar, so any shot from the killed enemy would show in
		// the fill checked below.
		killedAlert.health = alert.health;
		Engine.Frame ();
		Gun.start_fire = true;
		Engine.Frame ();
		// Destroyed in the same frame as the alarm, before either enemy's shot comes due.
		UnityEngine.Object.Destroy (killedAlert.enemy);
		Assert.False (patrol.enabled);
		Assert.True (foe.GetComponent<Animation> ().IsPlaying ("IdleAnimNew"));
		// The foe has left its patrol pose and faces the player at the origin.
		Assert.Equal (new Vector3 (0, 0, -1), foe.transform.forward);

		// By 2.05 s the firing has begun and has taken between 1 and 10 percent of the bar.
		Engine.Run (2.05f);
		Assert.True (foe.GetComponent<Animation> ().IsPlaying ("StandingFire0Degree"));
		Assert.True (alert.Muzzleflash.activeSelf);
		Assert.False (killedAlert.Muzzleflash.activeSelf);
		Assert.InRange (alert.health.fillAmount, 0.9f, 0.99f);
		// After 16.05 s in all the fail window is still closed, and Until then allows up to 2 s
		// more for the bar to empty and the window to open.
		Engine.Run (14);
		Assert.False (alert.MissiofailedWindow.activeSelf);
		Until (() => alert.MissiofailedWindow.activeSelf, 2);
		Assert.True (alert.health.fillAmount < 0.001f);
		Assert.Equal (0.000001f, Time.timeScale);
		Fill (alert.Imgmisinfail);
		Assert.Equal (2, PlayerPrefs.GetInt ("level_to_play"));
		Assert.Equal (new[] { 7 }, Engine.Loads);
	}

	[Fact]
	public void TargetLeavingTheAreaFailsTheMission ()
	{
		// Scene 4 is the value the bar must store under level_to_play.
		Application.loadedLevel = 4;
		Level3Misissionfailwindows area = Add<Level3Misissionfailwindows> ();
		// Going by the checks below, the car at z 9 counts as inside the area and at z 11 as
		// outside it.
		Collider (area.gameObject, "Untagged", 20, true);
		area.MissionFailwindow.SetActive (false);
		// The gun camera starts off, so the fail path can be seen turning it on.
		area.cameragun.GetComponent<Camera> ().enabled = false;
		area.imgnxtmisn.fillAmount = 0;
		GameObject car = Make ("Car");
		Collider (car, "Untagged");
		Engine.Run (0.5f);
		car.transform.position = new Vector3 (0, 0, 9);
		Engine.Frame ();
		Assert.False (area.MissionFailwindow.activeSelf);

		car.transform.position = new Vector3 (0, 0, 11);
		Engine.Frame ();
		Assert.True (area.MissionFailwindow.activeSelf);
		Assert.True (area.cameragun.GetComponent<Camera> ().enabled);
		Assert.Equal (0.000001f, Time.timeScale);
		Fill (area.imgnxtmisn);
		Assert.Equal (4, PlayerPrefs.GetInt ("level_to_play"));
		Assert.Equal (new[] { 7 }, Engine.Loads);
	}

	[Fact]
	public void AdSceneLoadsTheStoredLevelAtNormalTimeAfterTheAdFails ()
	{
		// The ad scene starts with frozen time and stored level 4. One frame later scene 4 is
		// loading and time runs at 1.
		PlayerPrefs.SetInt ("level_to_play", 4);
		Time.timeScale = 0.000001f;
		GameObject ads = Make ("Ads");
		DemoAdShow demo = ads.AddComponent<DemoAdShow> ();
		demo.m_AdListener = ads.AddComponent<AdListenerManager> ();
		demo.m_adManager = ads.AddComponent<CallAdManager> ();
		Engine.Frame ();
		Assert.Equal (new[] { 4 }, Engine.Loads);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void AdButtonsAndStartUpReachTheAdServices ()
	{
		adsShow buttons = Add<adsShow> ();
		MediationADS mediation = Add<MediationADS> ();
		Add<experianceAds> ();
		Engine.Frame ();
		AdsManager manager = AdsManager.SharedObject ();
		Assert.True (manager.initialized && manager.showBannerAtTop);
		Assert.Equal ("YOUR_HEYZAP_PUBLISHER_ID", manager.HeyzapPublisherID);
		// Start-up makes three Heyzap calls: start with the publisher ID, then fetch the
		// interstitial and the incentivized ad.
		Assert.Equal (new[] { "start YOUR_HEYZAP_PUBLISHER_ID", "HZInterstitialAd.Fetch", "HZIncentivizedAd.Fetch" }, HeyzapAds.calls);

		buttons.callUnityAds ();
		buttons.AdmobInterstital ();
		mediation.ChartboostInterstital ();
		mediation.LeadboltInterstital ();
		mediation.HeyzapInterstital ();
		mediation.unityAd ();
		mediation.Admobbanner ();
		Assert.Equal (new[] { "UnityADS", "AdmobInterstitial", "ChartboostInterstitial", "LeadboltInterstitial", "HeyzapInterstitial", "UnityADS", "Banner" }, manager.shown);
		mediation.HideAdmobbanner ();
		Assert.False (manager.bannerShowing);
		mediation.MediationAD ();
		mediation.InterstitialAD ();
		mediation.mediationRewardedVideoAD ();
		mediation.Mediationbanner ();
		mediation.HideMediationbanner ();
		// GetRange (3, 5) skips the three start-up calls and takes the five mediation calls that
		// follow them.
		Assert.Equal (new[] { "ShowMediationTestSuite", "HZInterstitialAd.Show", "HZIncentivizedAd.Show", "HZBannerAd.Show top", "HZBannerAd.Hide" }, HeyzapAds.calls.GetRange (3, 5));

		Add<AdListenerManager> ();
		// The Airpush failure is logged between 1.9 and 2.1 s after the listener is added.
		Engine.Run (1.9f);
		Assert.DoesNotContain ("Airpush: no Vast3D ad could be loaded", Engine.Log);
		Engine.Run (0.2f);
		Assert.Contains ("Airpush: no Vast3D ad could be loaded", Engine.Log);
		// The sky ads button ends in a load of scene 7.
		mediation.virtualSkyAdsFtn ();
		Engine.Frame ();
		Assert.Equal (new[] { 7 }, Engine.Loads);
	}
}
