/*
 * Shows the game-over panel when the isGameOver preference is 1 and the level-complete panel when
 * it is 0; a missing key reads as 0. Replay and Next both reload the scene saved under
 * level_to_play, falling back to scene 0, and Home loads scene 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameOverScript : MonoBehaviour {
		public GameObject gameOverPanel;
		public GameObject levelCompletePanel;
		private static Dictionary<string, int> levelScores;
	// Use this for initialization
		void Start () 
		{
				if(PlayerPrefs.GetInt("isGameOver") == 1)
				{
						 gameOverPanel.SetActive(true);
						 levelCompletePanel.SetActive(false);

				}else if(PlayerPrefs.GetInt("isGameOver") == 0)
				{
					levelCompletePanel.SetActive(true);
					gameOverPanel.SetActive(false);

				}
		}
	
	// Update is called once per frame
	void Update () {
	
	}

		public void OnActionUp (string btnName)
		{
				switch (btnName) {
		case "Replay":
						Time.timeScale = 1;
						Application.LoadLevel (PlayerPrefs.GetInt ("level_to_play", 0));
						break;

		case "Home":
			Application.LoadLevel (0);
			break;

		case "Next":
						Time.timeScale = 1;
						Application.LoadLevel (PlayerPrefs.GetInt ("level_to_play", 0));
						break;

				}
		}
}
