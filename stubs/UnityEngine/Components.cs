// Stand-in for the Unity engine's components that only hold state (camera, audio, animation, physics
// bodies, UI), and for its box collider and ray cast.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class AnimationState
	{
		public float time;
	}

	// Play starts a clip from its beginning, unless that clip is already playing.
	public class Animation : Behaviour
	{
		string playing;
		float started;
		public void Play (string clip) { if (playing != clip) started = Time.time; playing = clip; }
		public void Stop (string clip) { if (playing == clip) playing = null; }
		public bool IsPlaying (string clip) { return playing == clip; }
		public AnimationState this[string clip] { get { return new AnimationState { time = IsPlaying (clip) ? Time.time - started : 0 }; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class TrailRenderer : Behaviour { }

	// A box in world space, around the object's position.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center, size = new Vector3 (1, 1, 1);

		Vector3 Min { get { return transform.position + center - size / 2; } }
		Vector3 Max { get { return transform.position + center + size / 2; } }

		internal bool Overlaps (Collider o)
		{
			for (int i = 0; i < 3; i++)
				if (Min[i] > o.Max[i] || o.Min[i] > Max[i]) return false;
			return true;
		}

		// The distance at which the ray enters the box; 0 for a miss or a ray from inside.
		internal float Cast (Vector3 origin, Vector3 direction)
		{
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (direction[i]) < 1e-9f) {
					if (origin[i] < Min[i] || origin[i] > Max[i]) return 0;
					continue;
				}
				float a = (Min[i] - origin[i]) / direction[i], b = (Max[i] - origin[i]) / direction[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near <= far ? near : 0;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Engine.Raycast (origin, direction, out hitInfo);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
