// Stand-in for the hoMove waypoint path mover: moves its object through its waypoints in order at its
// speed, until the last one or Stop ().
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 5f;
	int current;
	bool stopped;

	void Update ()
	{
		if (stopped || current >= waypoints.Length) return;
		transform.position = Vector3.MoveTowards (transform.position, waypoints[current].position, speed * Time.deltaTime);
		if (transform.position == waypoints[current].position) current++;
	}

	public void Stop () { stopped = true; }
}
