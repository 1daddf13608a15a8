/*
 * Runs the main menu scene by showing and hiding the main, level-list, settings, exit and level
 * briefing windows, and loads scenes by build index: 0 for the menu, 1 for Play, and 2 to 6 for
 * the five levels. Start picks the first window from shared state, which is the static flags
 * GUIconttrols.checklevel and Splashtomainmen.gotlevelwind and the missioncompleteN PlayerPrefs
 * keys written by the level scripts. Opening a level runs Auto_text and shows that level's
 * briefing window, with its Start or locked button chosen from the previous level's key. Backing
 * out runs emptytxt, which clears the typed text and brings back the level list. Update handles
 * the Back key (Escape) through a few toggling flags, and the sound buttons save the mute choice
 * so the next Start restores it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;

public class MainMenu : MonoBehaviour
{

	public GameObject Mainmenuwindow;
	public GameObject Levelwindow;
	public GameObject Settingwindow;
	public GameObject Exitwindow;
	/// <summary>
	/// Found on this GameObject in Start, and every button handler plays bttonsound through it, so
	/// the object must carry an AudioSource.
	/// </summary>
	AudioSource adsource;
	public AudioClip bttonsound;
	public GameObject soundoffbtn;
	public GameObject soundonbtn;
	/// <summary>
	/// Briefing windows for levels 1 to 5. Level1 to Level5 open them; backStrt1 to backStrt5 or
	/// Escape close them.
	/// </summary>
	public GameObject Startlevel1window;
	public GameObject Startlevel2window;
	public GameObject Startlevel3window;
	public GameObject Startlevel4window;
	public GameObject Startlevel5window;
	public GameObject auto_text;
	private bool showsetting;
	/// <summary>
	/// Holds whether the settings window was active at the end of the last Update. While it is
	/// true, Escape is ignored.
	/// </summary>
	private bool showsetting1;
	/// <summary>
	/// Static briefing text for the chosen level, replaced by each LevelN call.
	/// </summary>
	public static string entertext;
	public GameObject emptytext;
	/// <summary>
	/// Indexed by level number minus two: entry 0 belongs to level 2 and entry 3 to level 5. Level
	/// 1 has no lock, so four pairs are used.
	/// </summary>
	public GameObject[] Startbtn;
	public GameObject[] lockedbtn;
	bool showmenu = true;
	bool showExit = true;
	bool checkbtton = true;

	void Awake(){
		// Keeps the screen on while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start ()
	{
		adsource = GetComponent<AudioSource> ();
		soundonbtn.SetActive (true);
		soundoffbtn.SetActive (false);
		Time.timeScale = 1f;
		// Every gate button starts hidden; LevelN shows one button of its pair when that briefing
		// opens.
		Startbtn [0].SetActive (false);
		lockedbtn [0].SetActive (false);
		Startbtn [1].SetActive (false);
		lockedbtn [1].SetActive (false);
		Startbtn [2].SetActive (false);
		lockedbtn [2].SetActive (false);
		Startbtn [3].SetActive (false);
		lockedbtn [3].SetActive (false);
		Mainmenuwindow.SetActive (true);
		Levelwindow.SetActive (false);
		Settingwindow.SetActive (false);
		// Each missioncompleteN key holds N once level N is cleared, and any one match opens the
		// level list. For example, after level1.death writes missioncomplete1 = 1, the player
		// comes back to the list instead of the main menu.
		if (GUIconttrols.checklevel) {
			if (PlayerPrefs.GetInt ("missioncomplete1") == 1) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete2") == 2) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete3") == 3) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("missioncomplete4") == 4) {
				Levelwindow.SetActive (true);
				Mainmenuwindow.SetActive (false);
			}
		}
		// The splash scene sets this just before it loads scene 0, so arriving from the splash
		// also lands on the level list.
		if (Splashtomainmen.gotlevelwind) {
			Levelwindow.SetActive (true);
			Mainmenuwindow.SetActive (false);
		}
		// Sound_Off and Sound_On each clear the other's key, so only the last choice is set.
		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			AudioListener.volume = 0;
			soundonbtn.SetActive (false);
			soundoffbtn.SetActive (true);
		}
		// If neither key is set, the defaults from the top of Start stay: the on button shows and
		// the listener volume is not changed.
		if (PlayerPrefs.GetInt ("SoundOn") == 2) {
			AudioListener.volume = 1;
			soundonbtn.SetActive (true);
			soundoffbtn.SetActive (false);
		}
		
	}
	
	void Update ()
	{
		// Escape handling is skipped while the settings window was open on the previous frame, so
		// Back does not act behind it.
		if (!showsetting1) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
		
				// Escape from any briefing returns to the level list. Each test below checks only
				// that the window reference is assigned, not that it is showing, so all five
				// windows close and emptytxt runs once per assigned window.
				if (Startlevel1window.activeInHierarchy || Startlevel2window.activeInHierarchy || Startlevel3window.activeInHierarchy || Startlevel4window.activeInHierarchy || Startlevel5window.activeInHierarchy) {
					showsetting = false;
					if (Startlevel1window) {
						Startlevel1window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel2window) {
						Startlevel2window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel3window) {
						Startlevel3window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel4window) {
						Startlevel4window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
					if (Startlevel5window) {
						Startlevel5window.SetActive (false);
						Levelwindow.SetActive (true);
						emptytxt ();
					}
				} else {
					showsetting = true;
					// checkbtton alternates on every Back press, so presses swap between the menu
					// branch and the exit branch; on the level list Back always takes the menu branch.
					if (checkbtton || Levelwindow.activeInHierarchy) {
						checkbtton = false;
						// showmenu is cleared after its first use, so later presses in this branch
						// open the exit window unless the level list is showing.
						if (showmenu || Levelwindow.activeInHierarchy) {
				
							Levelwindow.SetActive (false);
							Mainmenuwindow.SetActive (true);
							Time.timeScale = 1f;
							showmenu = false;
						
						
						} else {
						
							Exitwindow.SetActive (true);
							Mainmenuwindow.SetActive (false);
							showmenu = false;
						
						}
					} else {
						checkbtton = true;
						// showExit is cleared on its first use, so the interstitial and banner
						// appear only the first time this branch is reached. Later presses here
						// close the exit window again.
						if (showExit) {
						
							Exitwindow.SetActive (true);
							Mainmenuwindow.SetActive (false);
							HZInterstitialAd.Show();
							AdsManager.SharedObject ().ShowBanner ();
							showExit = false;
						} else {
						
							Exitwindow.SetActive (false);
							Mainmenuwindow.SetActive (true);
							showExit = false;
						
						}
					}
				}
			}
		}
		
			// Refreshed after the Escape handling, so the guard at the top of the next frame
			// reflects this frame's settings window.
			if (Settingwindow.activeInHierarchy) {
			
				showsetting1 = true;
			} else {
				showsetting1 = false;
			}
	}

	public void Play ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (1);
	}

	public void Menu ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (0);
	}

	public void Back ()
	{
		adsource.PlayOneShot (bttonsound);
		Mainmenuwindow.SetActive (true);
		Levelwindow.SetActive (false);
	}

	/// <summary>
	/// Sets the Escape guard at once. Update's last step then re-derives it from the settings
	/// window, which is now hidden.
	/// </summary>
	public void BackSetting ()
	{
		showsetting1 = true;
		adsource.PlayOneShot (bttonsound);
		Mainmenuwindow.SetActive (true);
		Settingwindow.SetActive (false);
	}

	public void Setting ()
	{
		adsource.PlayOneShot (bttonsound);
		Settingwindow.SetActive (true);
		Mainmenuwindow.SetActive (false);
	}

	/// <summary>
	/// AudioListener.volume is global, so the mute lasts across scenes until Sound_On runs or a
	/// later Start finds SoundOn equal to 2.
	/// </summary>
	public void Sound_Off ()
	{
		adsource.PlayOneShot (bttonsound);
		AudioListener.volume = 0;
		soundonbtn.SetActive (false);
		soundoffbtn.SetActive (true);
		PlayerPrefs.SetInt ("SoundOff", 1);
		PlayerPrefs.SetInt ("SoundOn", 0);
	}

	public void Sound_On ()
	{
		adsource.PlayOneShot (bttonsound);
		AudioListener.volume = 1;
		soundonbtn.SetActive (true);
		soundoffbtn.SetActive (false);
		PlayerPrefs.SetInt ("SoundOn", 2);
		PlayerPrefs.SetInt ("SoundOff", 0);
	}

	public void Exit ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.Quit ();
	}

	/// <summary>
	/// Opens the same exit window as the first Escape exit path in Update, with the banner and
	/// interstitial, but it leaves showExit unchanged.
	/// </summary>
	public void GotoExitWindow ()
	{
		adsource.PlayOneShot (bttonsound);
		Exitwindow.SetActive (true);
		Mainmenuwindow.SetActive (false);
		AdsManager.SharedObject ().ShowBanner ();
		Heyzap.HZInterstitialAd.Show ();
	}

	public void BacktomainMEnuwindow ()
	{
		adsource.PlayOneShot (bttonsound);
		Exitwindow.SetActive (false);
		Mainmenuwindow.SetActive (true);
	}

	/// <summary>
	/// Level 1 has no gate, so no Startbtn or lockedbtn entry changes here.
	/// </summary>
	public void Level1 ()
	{
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel1window.SetActive (true);
		entertext = " Kill one terrorist patrolling on the nearby building.";
	}

	/// <summary>
	/// Level N unlocks when missioncomplete(N-1) equals N-1. Here missioncomplete1 must be 1 to
	/// show Startbtn[0] in place of lockedbtn[0].
	/// </summary>
	public void Level2 ()
	{
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel2window.SetActive (true);
		entertext = "Three terrorists are guarding their boss helicopter, take them down.";
		if (PlayerPrefs.GetInt ("missioncomplete1") == 1) {
			Startbtn [0].SetActive (true);
			lockedbtn [0].SetActive (false);
		} else {
			Startbtn [0].SetActive (false);
			lockedbtn [0].SetActive (true);
		}
	}

	public void Level3 ()
	{
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel3window.SetActive (true);
		entertext = "Three cars full of explosives are escaping from the scene, destroy them.";
		if (PlayerPrefs.GetInt ("missioncomplete2") == 2) {
			Startbtn [1].SetActive (true);
			lockedbtn [1].SetActive (false);
		} else {
			Startbtn [1].SetActive (false);
			lockedbtn [1].SetActive (true);
		}
	}

	public void Level4 ()
	{
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel4window.SetActive (true);
		entertext = "Kill three terrorists which are running after innocent civilians";
		if (PlayerPrefs.GetInt ("missioncomplete3") == 3) {
			Startbtn [2].SetActive (true);
			lockedbtn [2].SetActive (false);
		} else {
			Startbtn [2].SetActive (false);
			lockedbtn [2].SetActive (true);
		}
	}

	/// <summary>
	/// Uses the last pair, index 3, which is gated on missioncomplete4 equal to 4.
	/// </summary>
	public void Level5 ()
	{
		adsource.PlayOneShot (bttonsound);
		Auto_text ();
		Startlevel5window.SetActive (true);
		entertext = "Your enemy is shooting at you from their helicopters, kill them fast.";
		if (PlayerPrefs.GetInt ("missioncomplete4") == 4) {
			Startbtn [3].SetActive (true);
			lockedbtn [3].SetActive (false);
		} else {
			Startbtn [3].SetActive (false);
			lockedbtn [3].SetActive (true);
		}
	}



	/// <summary>
	/// Shared first step of every LevelN call: it hides the level list, shows auto_text and raises
	/// the static textTyping.auto_text flag. emptytxt undoes these steps.
	/// </summary>
	public void Auto_text ()
	{
		auto_text.SetActive (true);
		textTyping.auto_text = true;
		Levelwindow.SetActive (false);
	}

	public void backStrt1 ()
	{
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel1window.SetActive (false);
	}

	public void backStrt2 ()
	{
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel2window.SetActive (false);
	}

	public void backStrt3 ()
	{
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel3window.SetActive (false);
	}

	public void backStrt4 ()
	{
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel4window.SetActive (false);
	}

	public void backStrt5 ()
	{
		adsource.PlayOneShot (bttonsound);
		emptytxt ();
		Startlevel5window.SetActive (false);
	}

	/// <summary>
	/// Looks up the textTyping component on emptytext for each line and blanks its five editor
	/// texts, then reopens the level list and hides auto_text. emptytext must therefore carry that
	/// component.
	/// </summary>
	public void emptytxt ()
	{
		emptytext.GetComponent<textTyping> ().editor1.text = string.Empty;
		emptytext.GetComponent<textTyping> ().editor2.text = string.Empty;
		emptytext.GetComponent<textTyping> ().editor3.text = string.Empty;
		emptytext.GetComponent<textTyping> ().editor4.text = string.Empty;
		emptytext.GetComponent<textTyping> ().editor5.text = string.Empty;
		Levelwindow.SetActive (true);
		auto_text.SetActive (false);
	}

	/// <summary>
	/// start1 to start5 load build indexes 2 to 6, and each hides the banner that the exit path may
	/// have shown.
	/// </summary>
	public void start1 ()
	{
		Application.LoadLevel (2);
		adsource.PlayOneShot (bttonsound);
		AdsManager.SharedObject ().HideBanner ();
	}

	public void start2 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (3);
		AdsManager.SharedObject ().HideBanner ();
	}

	public void start3 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (4);
		AdsManager.SharedObject ().HideBanner ();
	}

	public void start4 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (5);
		AdsManager.SharedObject ().HideBanner ();
	}

	public void start5 ()
	{
		adsource.PlayOneShot (bttonsound);
		Application.LoadLevel (6);
		AdsManager.SharedObject ().HideBanner ();
	}
	/// <summary>
	/// Opens a store page in the external browser.
	/// </summary>
	public void OurMoreGames(){
		adsource.PlayOneShot (bttonsound);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	/// <summary>
	/// Shares the game's title and store link through SocialNetworks.ShareURL.
	/// </summary>
	public void Sharelink(){
		adsource.PlayOneShot (bttonsound);	
		SocialNetworks.ShareURL ("VR Commando City Sniper Strike", "https://play.google.com/store/apps/details?id=com.vr.sniper.games.strike&hl=en");
	}
}
