using UnityEngine;

/// <summary>
/// Keeps this object at grabeEnemy's position every frame; rotation is not copied.
/// </summary>
public class deadbodyposition : MonoBehaviour {

	public GameObject grabeEnemy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.position = grabeEnemy.transform.position;
	}
}
