// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only what the game's scripts call. Engine.cs runs them headless.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object equals null and is false, as in the engine.
		public static implicit operator bool (Object o) { return !(o is null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return a ? (object)a == (object)b : !b; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		// Takes effect at the end of the frame, or after t seconds of scaled time.
		public static void Destroy (Object obj, float t = 0f)
		{
			if (obj) Engine.destroys.Add (new Engine.Timer { target = obj, due = Time.time + t });
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate (original, position, rotation);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject g in Engine.objects)
				if (g.activeInHierarchy && g.GetComponent<T> ()) return g.GetComponent<T> ();
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) { activeSelf = value; }

		// As in the engine, a destroyed object's components can't be reached.
		public T GetComponent<T> ()
		{
			if (destroyed) throw new MissingReferenceException ("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			foreach (Component c in components)
				if (c is T found) return found;
			return default (T);
		}

		/// <summary>
		/// Unity calls Awake and OnEnable inside AddComponent when the object is active, but this
		/// stub only creates the component and attaches it.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Active objects of the scene only.
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.Find (g => g.activeInHierarchy && g.tag == tag); }
		/// <summary>
		/// Unity's GameObject.Find also accepts a slash-separated path through the hierarchy, but
		/// this stub only matches a whole name.
		/// </summary>
		public static GameObject Find (string name) { return Engine.objects.Find (g => g.activeInHierarchy && g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal bool awoken, started, live;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		internal Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = c.started = c.live = false;
			return c;
		}
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		// Setting the parent keeps the world pose.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Attach (value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach (Transform p)
		{
			if (parentTransform) parentTransform.children.Remove (this);
			parentTransform = p;
			if (p) p.children.Add (this);
		}

		public Transform root { get { return parentTransform ? parentTransform.root : this; } }

		public Vector3 position {
			get { return parentTransform ? parentTransform.position + parentTransform.rotation * localPosition : localPosition; }
			set { localPosition = parentTransform ? Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position) : value; }
		}

		public Quaternion rotation {
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse (parentTransform.rotation) * value : value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler (x, y, z); }
		public void Rotate (Vector3 euler) { Rotate (euler.x, euler.y, euler.z); }
		public void Translate (Vector3 v) { position += rotation * v; }
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 point)
		{
			if (point != position) rotation = Quaternion.LookRotation (point - position);
		}

		/// <summary>
		/// Unity's Transform.Find also follows slash-separated paths into deeper children, but this
		/// stub only matches the direct children by exact name.
		/// </summary>
		public Transform Find (string n) { return children.Find (c => c.gameObject.name == n); }
		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs after that many seconds of scaled time.
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Timer { target = this, method = methodName, due = Time.time + time });
		}

		public void StartCoroutine (string methodName) { StartCoroutine ((IEnumerator)Engine.Send (this, methodName)); }
		public void StartCoroutine (IEnumerator routine) { Engine.StartRoutine (this, routine); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class MissingReferenceException : System.Exception
	{
		public MissingReferenceException (string message) : base (message) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
