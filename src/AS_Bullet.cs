using UnityEngine;

/// <summary>
/// Flies along its forward while enabled, looking ahead for a hit zone: the first zone found, the
/// zone within DetectRange and the zone reached each tell the action preset once; the hit ends the
/// bullet.
/// </summary>
public class AS_Bullet : MonoBehaviour {

	public int Damage = 25;
	public float HitForce = 10f;
	public float Speed = 300f;
	public float DetectRange = 10f;
	public AS_ActionPreset ActionPreset;
	bool firstDetected, detected;

	void Update ()
	{
		float step = Speed * Time.deltaTime;
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit)) {
			AS_BulletHiter target = hit.collider.GetComponent<AS_BulletHiter> ();
			if (target) {
				if (!firstDetected) {
					firstDetected = true;
					ActionPreset.FirstDetected (this, target, hit.point);
				}
				if (!detected && hit.distance <= DetectRange) {
					detected = true;
					ActionPreset.TargetDetected (this, target, hit.point);
				}
				if (hit.distance <= step) {
					transform.position = hit.point;
					target.OnHit (hit, this);
					ActionPreset.TargetHited (this, target, hit.point);
					enabled = false;
					Destroy (gameObject);
					return;
				}
			}
		}
		transform.position += transform.forward * step;
	}
}
