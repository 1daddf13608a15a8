/*
 * Base class for the test classes, standing in for the scene host. Its constructor clears the
 * engine and the static flags of the game scripts, so that no test sees another's state. Add
 * attaches a script and fills its null public fields through Wire, and the other helpers build
 * objects and colliders and step frames. Parallel test runs are turned off for the assembly
 * because all tests share these statics.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Test helper: the host's part. Each test starts from an empty scene; Add wires a script's unset
// public fields with fresh objects, as a scene would.
public abstract class Scene
{
	/// <summary>
	/// xUnit builds a new test-class instance for every test, so this reset runs before each one; a
	/// static left set would carry into the next test.
	/// </summary>
	protected Scene ()
	{
		Engine.Reset ();
		GUIconttrols.instanceCount = 0;
		GUIconttrols.checklevel = false;
		Gun.start_fire = Gun.checkzoom = Gun.checkzooming = false;
		level3.checkpause3 = level4.checkpause = level4.civildeath = false;
		Splashtomainmen.gotlevelwind = false;
		textTyping.auto_text = false;
		// The shared AdsManager object is reused across tests, so its list and flags are cleared
		// in place rather than recreated.
		AdsManager ads = AdsManager.SharedObject ();
		ads.shown.Clear ();
		ads.initialized = ads.bannerShowing = ads.showBannerAtTop = false;
		ads.HeyzapPublisherID = null;
		Heyzap.HeyzapAds.calls.Clear ();
	}

	protected static GameObject Make (string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent;
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	/// <summary>
	/// Wires only public instance fields that are still null after AddComponent; fields already set
	/// by the script keep their values, and value-type fields are never null so they are never
	/// touched.
	/// </summary>
	protected static T Add<T> (GameObject g = null) where T : MonoBehaviour, new ()
	{
		g = g ?? Make (typeof (T).Name);
		// An AudioSource is added only when the object has none, so calling Add twice on one
		// object does not stack them.
		if (!g.GetComponent<AudioSource> ()) g.AddComponent<AudioSource> ();
		T c = g.AddComponent<T> ();
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue (c) == null) f.SetValue (c, Wire (f.FieldType, f.Name));
		return c;
	}

	static object Wire (Type type, string name)
	{
		// A wired GameObject carries a Camera, an AudioSource and an Animation, so a script can
		// fetch any of these from it.
		if (type == typeof (GameObject)) {
			GameObject g = Make (name);
			g.AddComponent<Camera> ();
			g.AddComponent<AudioSource> ();
			g.AddComponent<Animation> ();
			return g;
		}
		if (type == typeof (GameObject[])) {
			// Seven entries, named name0 to name6; the longest schedule checked in WorldTests has
			// seven times, for CarsMovepath2.
			GameObject[] all = new GameObject[7];
			for (int i = 0; i < all.Length; i++) all[i] = Make (name + i);
			return all;
		}
		if (type == typeof (Transform)) return Make (name).transform;
		if (!type.IsSubclassOf (typeof (Component))) return null;
		// The field type is only known at run time, so the generic AddComponent is closed over it
		// by reflection and called on a new object named after the field.
		return typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (Make (name), null);
	}

	protected static MainMenu Menu ()
	{
		MainMenu menu = Add<MainMenu> ();
		// The menu's wired emptytext object gets its own textTyping before the first frame.
		Add<textTyping> (menu.emptytext);
		Engine.Frame ();
		return menu;
	}

	protected static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field).SetValue (target, value);
	}

	protected static void Collider (GameObject g, string tag, float size = 1, bool trigger = false)
	{
		g.tag = tag;
		Collider c = g.AddComponent<Collider> ();
		c.size = new Vector3 (size, size, size);
		c.isTrigger = trigger;
	}

	// Frames until the condition holds, at most the given seconds of real time.
	protected static void Until (Func<bool> done, float seconds = 60)
	{
		// With the default of 60 seconds this runs at most 3600 frames; the final assert fails the
		// test if the condition never became true.
		for (float t = 0; t < seconds && !done (); t += 1 / 60f) Engine.Frame ();
		Assert.True (done ());
	}

	protected static void Escape ()
	{
		Engine.Press (KeyCode.Escape);
		Engine.Frame ();
	}

	protected static void Fill (UnityEngine.UI.Image bar)
	{
		// Runs a frame after filling so scripts that watch the bar can react.
		bar.fillAmount = 1;
		Engine.Frame ();
	}
}
