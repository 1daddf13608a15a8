/*
 * Fills a splash bar over about five seconds and shows an interstitial once the bar passes 10
 * percent. It then loads scene 0 with gotlevelwind set.
 */
using UnityEngine;

public class Splashtomainmen : MonoBehaviour {

	public UnityEngine.UI.Image Splashbar;

	public static bool gotlevelwind;

	bool check_add;
	void Start () {
		gotlevelwind = false;
		check_add = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		Splashbar.fillAmount += Time.deltaTime / 5f;
		if (Splashbar.fillAmount > 0.1f) {
			if (check_add) {
				AdsManager.SharedObject ().ShowAdmobInterstitial ();
			}
			check_add = false;
		}
		if (Splashbar.fillAmount >= 1) {
			gotlevelwind = true;
			Application.LoadLevel (0);
		}
		
	}
}
