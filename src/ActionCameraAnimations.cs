/*
 * Plays a fixed animation clip on start and advances a counter shared by all instances.
 */
using UnityEngine;

public class ActionCameraAnimations : MonoBehaviour {
	
	public AnimationClip[] actionCameraWorkableAnims;
	
	public static int randomFilterActive = 0;
	
	public CameraFilterPack_TV_80 filter1;
	public CameraFilterPack_TV_50 filter2;
	public CameraFilterPack_TV_ARCADE filter3;
	public CameraFilterPack_TV_ARCADE_2 filter4;
	public  CameraFilterPack_TV_Old filter5;
	public CameraFilterPack_Real_VHS filter6;
	public CameraFilterPack_TV_Noise filter7;
	public CameraFilterPack_TV_VHS_Rewind filter8;
	
	void Start () {

		GetComponent<Animation>().Play ("actionCamAnim_new6");

		randomFilterActive++;
		
		// Each start adds one, and a value of 10 wraps to 1, so after the first start the counter
		// cycles from 1 to 9.
		if (randomFilterActive>=10)
		{
			randomFilterActive = 1;
			
		}
	}
	
	void Update () {}

}
