/*
 * Runs the in-level pause menu and the end-of-mission buttons. Escape or OnPause hides gameplay,
 * shows the resume window, raises the level4 and level3 pause flags, nearly stops time and shows
 * ads; Escape again or OnResume reverses this. Start restores normal time and resets the shared
 * flags. Escape is locked each frame while the mission complete or fail window is up. The
 * navigation buttons load a scene and then reset time to 1.
 */
using UnityEngine;




public class GUIconttrols : MonoBehaviour {

		public static bool checklevel;
		public static int instanceCount = 0 ;
		public GameObject GamePlayWindow,ResumeWindow,Actioncam;
		public GameObject Missioncompletewindow,Missionfailwindow;
		public GameObject zooming;
		/// <summary>
		/// True means the next Escape pauses and false means it resumes; every pause and resume
		/// path flips it.
		/// </summary>
		private bool show_pause = true;
		private bool Lockescape =false ;
		AudioSource adsource;
		public AudioClip bttonsound;
		public int enemycount;
		void Awake()
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

		public void Start()
		{
			
		
			// Time.timeScale is global and outlives scene loads, so a level entered from a
			// near-frozen fail screen starts at normal speed.
			Time.timeScale = 1;
			Gun.enemycounter = enemycount;
			adsource = GetComponent<AudioSource>();
			level4.civildeath = false;
		  
			checklevel = false;

		}

		public void Update()
		{
			
			if (!Lockescape && Input.GetKeyDown (KeyCode.Escape))
			{
				if (show_pause == true)
				{
					GamePlayWindow.SetActive(false);
					ResumeWindow.SetActive(true);
					level4.checkpause=true;
					level3.checkpause3=true;	
					Time.timeScale=0.000001f;
					show_pause = false;
					// Gun.checkzooming follows the pause state only while Gun.checkzoom is false;
					// the OnPause and OnResume buttons never touch it.
					if(!Gun.checkzoom)
					{
						Gun.checkzooming=true;
					}
					AdsManager.SharedObject().ShowBanner();
					Heyzap.HZInterstitialAd.show("Default");
				} 
				else if (show_pause == false)
				{
					GamePlayWindow.SetActive(true);
					ResumeWindow.SetActive(false);
					if(!Gun.checkzoom)
					{
						Gun.checkzooming=false;
					}
					level4.checkpause=false;
					level3.checkpause3=false;
					
					Time.timeScale=1;
					show_pause =true;
					AdsManager.SharedObject().HideBanner();
				}
			}

			// This runs after the Escape branch, so a window shown this frame blocks Escape only
			// from the next frame on.
			if(Missioncompletewindow.activeInHierarchy ==true ||
			   Missionfailwindow.activeInHierarchy == true)
			{
				Lockescape =  true;
			}
			else{
				Lockescape = false;
			}



		}


		/// <summary>
		/// Clears show_pause, so the next Escape resumes.
		/// </summary>
		public void OnPause()
		{
			show_pause = false;
			
			adsource.PlayOneShot(bttonsound);
			level4.checkpause=true;
			level3.checkpause3=true;
			GamePlayWindow.SetActive(false);
			ResumeWindow.SetActive(true);
			Time.timeScale=0.000001f;
			AdsManager.SharedObject().ShowBanner();
			Heyzap.HZInterstitialAd.show();
		}

		public void OnResume()
		{
			show_pause = true;
			adsource.PlayOneShot(bttonsound);
			level4.checkpause=false;
			level3.checkpause3=false;
			Time.timeScale=1;
			GamePlayWindow.SetActive(true);
			ResumeWindow.SetActive(false);
			AdsManager.SharedObject().HideBanner();
		

		}
		public void NextMission()
		{
			
			adsource.PlayOneShot(bttonsound);
			
			// Scenes 2 to 6 all set checklevel and return to scene 0; in any other scene the
			// button only plays its sound.
			if(Application.loadedLevel==2)
			{
				checklevel=true;
				Application.LoadLevel(0);
				Time.timeScale=1;
			}
			if(Application.loadedLevel==3)
			{
				checklevel=true;
				Application.LoadLevel(0);
				Time.timeScale=1;
			}
			if(Application.loadedLevel==4)
			{
				checklevel=true;
				Application.LoadLevel(0);
				Time.timeScale=1;
			}
			if(Application.loadedLevel==5)
			{
				checklevel=true;
				Application.LoadLevel(0);
				Time.timeScale=1;
			}
			
			if(Application.loadedLevel==6)
			{
				checklevel=true;
				Application.LoadLevel(0);
				Time.timeScale=1;
			}
		}
		public void MAinMenu()
		{
			
			adsource.PlayOneShot(bttonsound);
			Application.LoadLevel(0);
			Time.timeScale=1;
		}
		public void Retry()
		{
			
			adsource.PlayOneShot(bttonsound);
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale=1;
		}

	
		
}
