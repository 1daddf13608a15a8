using UnityEngine;

/// <summary>
/// Follows grabeEnemy's position while facing the object tagged "Player".
/// </summary>
public class EnemiesLookPlayer : MonoBehaviour {
	public GameObject grabeEnemy;
	private GameObject target;
	
	// Use this for initialization
	void Start () {
		// The tag is looked up once; target stays null if no such object exists at Start.
		target = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// Position is copied before LookAt, so the aim uses this frame's position.
		this.transform.position = grabeEnemy.transform.position;
		this.transform.LookAt(target.transform.position);
	}
}
