using UnityEngine;

/// <summary>
/// Has no behaviour; Enemy_fire is empty.
/// </summary>
public class Enemyfire : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Enemy_fire () {

				
	}
}
