/*
 * Runs each level controller to its win and checks when the result window opens, the progress it
 * saves and the unlock that progress gives in the menu, then the letter-by-letter briefings. The
 * tests set a level's enemy count, and Win zeroes GUIconttrols.instanceCount. The window must then
 * open delay seconds later, give or take 0.1 s, and filling its bar stores the next scene and
 * loads scene 7.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The mission controllers' wins, what they unlock in the menu, and the typed briefings.
public class MissionTests : Scene
{
	// All enemies down: the complete window, then a full bar sends the game to scene 7 with the next scene.
	static void Win (GameObject window, Image bar, float delay, string key, int mission)
	{
		// Captured first because level_to_play must become this scene plus 1, so scene 2 stores 3.
		int scene = Application.loadedLevel;
		Engine.Frame ();
		Assert.False (window.activeSelf);
		// Zeroing the shared count starts the countdown to the win window.
		GUIconttrols.instanceCount = 0;
		Engine.Run (delay - 0.1f);
		Assert.False (window.activeSelf);
		// Together with the check above, this requires the window to stay hidden at delay minus
		// 0.1 s and to be shown by delay plus 0.1 s.
		Engine.Run (0.2f);
		Assert.True (window.activeSelf);
		Assert.Equal (mission, PlayerPrefs.GetInt (key));
		Assert.True (Time.timeScale < 1e-5f);
		Assert.Empty (Engine.Loads);
		Fill (bar);
		Assert.Equal (scene + 1, PlayerPrefs.GetInt ("level_to_play"));
		Assert.Equal (new[] { 7 }, Engine.Loads);
		// Restored so that later Engine.Run calls in the same test advance scaled time at the
		// normal rate.
		Time.timeScale = 1;
	}

	[Fact]
	public void Level1AndLevel2WinWhenTheCountReachesZero ()
	{
		Application.loadedLevel = 2;
		level1 one = Add<level1> ();
		// On its first frame the level copies this count into GUIconttrols.instanceCount, as the
		// next check shows.
		one.EnumCount1 = 2;
		one.imgnxtmisn.fillAmount = 0;
		one.Resumwindow.SetActive (false);
		one.Missionfail.SetActive (false);
		Engine.Frame ();
		Assert.Equal (2, GUIconttrols.instanceCount);
		// The scope silences the ambient sound only until it is lowered.
		Assert.False (one.AudioSourceoff.activeSelf);
		// Turning the camera off stands for lowering the scope.
		one.cam.GetComponent<Camera> ().enabled = false;
		Engine.Frame ();
		Assert.True (one.AudioSourceoff.activeSelf && one.AudioSourceoff.GetComponent<AudioSource> ().enabled);
		Win (one.MissionCompleteWindow1, one.imgnxtmisn, 5, "missioncomplete1", 1);

		Engine.Loads.Clear ();
		Application.loadedLevel = 3;
		level2 two = Add<level2> ();
		two.imgnxtmisn.fillAmount = 0;
		GUIconttrols.instanceCount = 3;
		Win (two.MissionCompleteWindow1, two.imgnxtmisn, 4, "missioncomplete2", 2);
	}

	[Fact]
	public void Mission3WinUnlocksMission4AndPauseSilencesIt ()
	{
		Application.loadedLevel = 4;
		level3 level = Add<level3> ();
		level.EnumCount = 3;
		level.imgnxtmisn.fillAmount = 0;
		Engine.Frame ();
		Assert.Equal (3, GUIconttrols.instanceCount);
		// One frame with the static pause flag set turns the gameplay sound off.
		level3.checkpause3 = true;
		Engine.Frame ();
		Assert.False (level.gameplaysoundoff.GetComponent<AudioSource> ().enabled);
		level3.checkpause3 = false;
		Win (level.MissionCompleteWindow1, level.imgnxtmisn, 4, "missioncomplete3", 3);

		MainMenu menu = Menu ();
		menu.Level4 ();
		// Once mission 3 is saved, the panel for mission 4 shows start button 2 and hides lock 2.
		Assert.True (menu.Startbtn[2].activeSelf);
		Assert.False (menu.lockedbtn[2].activeSelf);
	}

	[Fact]
	public void Mission4IsNotWonOnceACivilianDied ()
	{
		Application.loadedLevel = 5;
		level4 level = Add<level4> ();
		level.EnumCount = 1;
		level.imgnxtmisn.fillAmount = 0;
		MainMenu menu = Menu ();
		menu.Level5 ();
		Assert.True (menu.lockedbtn[3].activeSelf);
		// A dead civilian keeps the level from winning even 5 s after the count reaches zero.
		level4.civildeath = true;
		GUIconttrols.instanceCount = 0;
		Engine.Run (5);
		Assert.False (level.MissionCompleteWindow1.activeSelf);

		level4.civildeath = false;
		Win (level.MissionCompleteWindow1, level.imgnxtmisn, 4, "missioncomplete4", 4);
		menu = Menu ();
		menu.Level5 ();
		Assert.True (menu.Startbtn[3].activeSelf);
		Assert.False (menu.lockedbtn[3].activeSelf);
	}

	[Fact]
	public void BriefingIsTypedALetterAFrameAndClearedOnBack ()
	{
		MainMenu menu = Menu ();
		textTyping typing = menu.emptytext.GetComponent<textTyping> ();
		Text[] editors = { typing.editor1, typing.editor2, typing.editor3, typing.editor4, typing.editor5 };
		GameObject[] windows = { menu.Startlevel1window, menu.Startlevel2window, menu.Startlevel3window, menu.Startlevel4window, menu.Startlevel5window };
		for (int i = 0; i < 5; i++) {
			editors[i].transform.parent = windows[i].transform;
			windows[i].SetActive (false);
		}
		menu.Level2 ();
		Assert.False (menu.Levelwindow.activeSelf);
		Assert.True (menu.lockedbtn[0].activeSelf);
		// Two frames give two letters, one per frame.
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal (MainMenu.entertext.Substring (0, 2), typing.editor2.text);
		// Waits until typing ends, which the static auto_text going false marks.
		Until (() => !textTyping.auto_text);
		Assert.Equal (MainMenu.entertext, typing.editor2.text);
		// Only the opened briefing is typed, so the first one stays empty.
		Assert.Equal ("", typing.editor1.text);

		menu.backStrt2 ();
		Assert.Equal ("", typing.editor2.text);
		Assert.False (windows[1].activeSelf);
		Assert.True (menu.Levelwindow.activeSelf);

		menu.Level1 ();
		Engine.Run (0.2f);
		Assert.NotEqual ("", typing.editor1.text);
		menu.backStrt1 ();
		Assert.Equal ("", typing.editor1.text);
		// The start buttons load scenes 2 to 6, so mission n plays scene n + 1.
		foreach (System.Action start in new System.Action[] { menu.start1, menu.start2, menu.start3, menu.start4, menu.start5 }) {
			start ();
			Engine.Frame ();
		}
		Assert.Equal (new[] { 2, 3, 4, 5, 6 }, Engine.Loads);
	}
}
