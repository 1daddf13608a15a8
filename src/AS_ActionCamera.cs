using UnityEngine;

/// <summary>
/// The action camera: follows ObjectFollowing LengthOffset behind while Follow is set, looks at
/// ObjectLookAt or the look-at point, slows time for a number of real seconds and shows itself for
/// ActionBullet's seconds.
/// </summary>
public class AS_ActionCamera : MonoBehaviour {

	public bool InAction, Follow, HitTarget, Detected;
	public GameObject ObjectFollowing, ObjectLookAt;
	public float Length = 3f, LengthOffset = 3f;
	public float MoveSpeed = 20f;
	Vector3 position;
	Vector3? lookAtPosition;
	bool smooth;
	float slowScale = 1f, slowTime, actionTime;

	public GameObject ObjectLookAtRoot {
		get { return ObjectLookAt ? ObjectLookAt.transform.root.gameObject : null; }
	}

	public void SetPosition (Vector3 position, bool smooth)
	{
		this.position = position;
		this.smooth = smooth;
		if (!smooth)
			transform.position = position;
	}

	public void SetLookAtPosition (Vector3 point)
	{
		lookAtPosition = point;
	}

	/// <summary>
	/// Eases the time scale to scale; after seconds of real time it is back to 1.
	/// </summary>
	public void Slowmotion (float scale, float seconds)
	{
		slowScale = scale;
		slowTime = seconds;
	}

	public void SlowmotionNow (float scale, float seconds)
	{
		Slowmotion (scale, seconds);
		Time.timeScale = scale;
	}

	/// <summary>
	/// Shows this camera for seconds of real time, then gives the view back.
	/// </summary>
	public void ActionBullet (float seconds)
	{
		actionTime = seconds;
		GetComponent<Camera> ().enabled = true;
	}

	void Update ()
	{
		if (slowTime > 0) {
			slowTime -= Time.unscaledDeltaTime;
			Time.timeScale = slowTime > 0 ? Mathf.Lerp (Time.timeScale, slowScale, Time.unscaledDeltaTime * 5f) : 1f;
		}
		if (actionTime > 0) {
			actionTime -= Time.unscaledDeltaTime;
			GetComponent<Camera> ().enabled = actionTime > 0;
		}
	}

	void LateUpdate ()
	{
		if (Follow && ObjectFollowing)
			position = ObjectFollowing.transform.position - ObjectFollowing.transform.forward * LengthOffset;
		if (smooth)
			transform.position = Vector3.MoveTowards (transform.position, position, MoveSpeed * Time.unscaledDeltaTime);
		else if (Follow)
			transform.position = position;
		if (ObjectLookAt)
			transform.LookAt (ObjectLookAt.transform);
		else if (lookAtPosition != null)
			transform.LookAt (lookAtPosition.Value);
	}
}
