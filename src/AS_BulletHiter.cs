using UnityEngine;

/// <summary>
/// A hit zone: the bullet calls OnHit on reaching it. RootObject holds the Status that takes the
/// damage, the zone's root when unset.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {

	public GameObject RootObject;
	public AudioClip HitSound;

	void Awake ()
	{
		if (RootObject == null)
			RootObject = transform.root.gameObject;
	}

	/// <summary>
	/// Plays the hit sound at the point.
	/// </summary>
	public void AddAudio (Vector3 point)
	{
		GameObject sound = new GameObject ("HitSound");
		sound.transform.position = point;
		sound.AddComponent<AudioSource> ().PlayOneShot (HitSound);
		Destroy (sound, 2f);
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
	}
}
