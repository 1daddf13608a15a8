/*
 * Checks the front end: the splash bar's timing and its single interstitial, MainMenu's panel
 * switches and Escape handling, the saved sound setting, and the way from a finished mission back
 * to the level list. Each call to Menu () gives a fresh MainMenu. The tests use those calls to see
 * what a new start restores from PlayerPrefs and from static fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The loading screen, the menu's panels and keys, the sound setting, the way back to the level list
// and the links.
public class MenuTests : Scene
{
	/// <summary>
	/// The interstitial shows between 0.45 and 0.65 s, the menu scene loads near 5 s and no second
	/// ad follows. The menu then opens on the level list, not the main panel.
	/// </summary>
	[Fact]
	public void LoadingBarFillsShowsOneInterstitialThenOpensTheLevelList ()
	{
		Splashtomainmen splash = Add<Splashtomainmen> ();
		splash.Splashbar.fillAmount = 0;
		Engine.Run (0.45f);
		Assert.Empty (AdsManager.SharedObject ().shown);
		Engine.Run (0.2f);
		Assert.Equal (new[] { "AdmobInterstitial" }, AdsManager.SharedObject ().shown);
		Until (() => Engine.Loads.Count > 0, 6);
		Assert.InRange (Time.time, 4.9f, 5.1f);
		Assert.Equal (new[] { 0 }, Engine.Loads);
		Assert.Single (AdsManager.SharedObject ().shown);

		MainMenu menu = Menu ();
		Assert.True (menu.Levelwindow.activeSelf);
		Assert.False (menu.Mainmenuwindow.activeSelf);
	}

	[Fact]
	public void MenuPanelsOpenAndClose ()
	{
		// Each panel switch hides the panel it leaves, and the exit panel also brings up a banner
		// and an interstitial.
		MainMenu menu = Menu ();
		Assert.True (menu.Mainmenuwindow.activeSelf);
		Assert.False (menu.Levelwindow.activeSelf || menu.Settingwindow.activeSelf);
		menu.Setting ();
		Assert.True (menu.Settingwindow.activeSelf && !menu.Mainmenuwindow.activeSelf);
		menu.BackSetting ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Settingwindow.activeSelf);
		menu.GotoExitWindow ();
		Assert.True (menu.Exitwindow.activeSelf && !menu.Mainmenuwindow.activeSelf);
		Assert.True (AdsManager.SharedObject ().bannerShowing);
		Assert.Contains ("HZInterstitialAd.Show", Heyzap.HeyzapAds.calls);
		menu.BacktomainMEnuwindow ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Exitwindow.activeSelf);
		menu.Levelwindow.SetActive (true);
		menu.Back ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Levelwindow.activeSelf);
		// Exit is seen only through the Application.Quit entry it logs.
		menu.Exit ();
		Assert.Contains ("Application.Quit", Engine.Log);
		// Play loads scene 1 and Menu loads scene 0, each given one frame.
		menu.Play ();
		Engine.Frame ();
		menu.Menu ();
		Engine.Frame ();
		Assert.Equal (new[] { 1, 0 }, Engine.Loads);
	}

	/// <summary>
	/// Escape first closes an open briefing back to the level list, then goes from the level list
	/// to the main menu and on to the exit panel.
	/// </summary>
	[Fact]
	public void EscapeClosesABriefingThenSwapsBetweenMenuAndExit ()
	{
		MainMenu menu = Menu ();
		menu.Exitwindow.SetActive (false);
		menu.Level3 ();
		Escape ();
		Assert.False (menu.Startlevel3window.activeSelf);
		Assert.True (menu.Levelwindow.activeSelf);

		Escape ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Levelwindow.activeSelf);
		Escape ();
		Assert.True (menu.Exitwindow.activeSelf && !menu.Mainmenuwindow.activeSelf);
		Assert.True (AdsManager.SharedObject ().bannerShowing);
		Escape ();
		Escape ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Exitwindow.activeSelf);

		// After the settings panel has been open, Escape goes on swapping.
		menu.Setting ();
		Engine.Frame ();
		menu.BackSetting ();
		Engine.Frame ();
		Escape ();
		Assert.True (menu.Exitwindow.activeSelf && !menu.Mainmenuwindow.activeSelf);
		Escape ();
		Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Exitwindow.activeSelf);

		// On the level list, Escape always goes back to the main menu.
		for (int i = 0; i < 2; i++) {
			// Repeated so that any state the first press leaves behind must not change where the
			// second press goes.
			menu.Levelwindow.SetActive (true);
			menu.Mainmenuwindow.SetActive (false);
			Escape ();
			Assert.True (menu.Mainmenuwindow.activeSelf && !menu.Levelwindow.activeSelf && !menu.Exitwindow.activeSelf);
		}
	}

	[Fact]
	public void SoundOffAfterOnAndOffStaysOffAtTheNextStart ()
	{
		// Off, on, off: the last choice is saved, so even with the volume reset to 1 the next
		// start returns it to 0 and shows the off button.
		MainMenu menu = Menu ();
		menu.Sound_Off ();
		menu.Sound_On ();
		Assert.Equal (1, AudioListener.volume);
		menu.Sound_Off ();
		Assert.Equal (0, AudioListener.volume);
		AudioListener.volume = 1;
		menu = Menu ();
		Assert.Equal (0, AudioListener.volume);
		Assert.True (menu.soundoffbtn.activeSelf && !menu.soundonbtn.activeSelf);

		menu.Sound_On ();
		// The reverse case: sound on is saved, and a new start lifts the volume from 0 to 1.
		AudioListener.volume = 0;
		menu = Menu ();
		Assert.Equal (1, AudioListener.volume);
		Assert.True (menu.soundonbtn.activeSelf && !menu.soundoffbtn.activeSelf);
	}

	[Fact]
	public void NextMissionLeadsBackToTheLevelListOnceAMissionIsDone ()
	{
		// From scene 3, NextMission loads the menu scene, sets checklevel and restores time. With
		// no mission recorded, the menu still opens on the main panel.
		Application.loadedLevel = 3;
		GUIconttrols gui = Add<GUIconttrols> ();
		Engine.Frame ();
		Time.timeScale = 0.000001f;
		gui.NextMission ();
		Engine.Frame ();
		Assert.Equal (new[] { 0 }, Engine.Loads);
		Assert.True (GUIconttrols.checklevel);
		Assert.Equal (1, Time.timeScale);
		Assert.True (Menu ().Mainmenuwindow.activeSelf);

		// With missioncomplete2 at 2 and checklevel true, the new menu opens on the level list.
		GUIconttrols.checklevel = true;
		PlayerPrefs.SetInt ("missioncomplete2", 2);
		MainMenu menu = Menu ();
		Assert.True (menu.Levelwindow.activeSelf);
		Assert.False (menu.Mainmenuwindow.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndShareSendsTheLink ()
	{
		// Each button leaves one log entry: first the store URL, then a share message that carries
		// an https link.
		MainMenu menu = Menu ();
		menu.OurMoreGames ();
		menu.Sharelink ();
		Assert.StartsWith ("OpenURL https://", Engine.Log[Engine.Log.Count - 2]);
		Assert.StartsWith ("Share ", Engine.Log.Last ());
		Assert.Contains ("https://", Engine.Log.Last ());
	}
}
