using UnityEngine;

/// <summary>
/// An enemy's health. The killing hit counts the enemy off GUIconttrols.instanceCount and puts its
/// dead body in its place.
/// </summary>
public class Status : MonoBehaviour {

	public int hp = 100;
	public GameObject DeadBody;

	public void ApplyDamage (int damage, Vector3 velocity)
	{
		if (hp <= 0)
			return;
		hp -= damage;
		if (hp <= 0)
			Dead (velocity);
	}

	void Dead (Vector3 velocity)
	{
		GUIconttrols.instanceCount--;
		if (DeadBody) {
			GameObject body = Instantiate (DeadBody, transform.position, transform.rotation);
			if (body.GetComponent<Rigidbody> ())
				body.GetComponent<Rigidbody> ().velocity = velocity;
		}
		Destroy (gameObject);
	}
}
