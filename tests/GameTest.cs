using Heyzap;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the objects its scene would hold, with the real scripts on them, on a clean
/// engine: no objects, no prefs, time at zero and running, and the game's statics as at launch.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		HeyzapAds.publisherId = null;
		HZInterstitialAd.shows = 0;
		timeleft.islevelfailed = false;
		flyingdetect.count = 0;
		passenger_stop_manage.passenger_done = 0;
		ArrowGPS.target = null;
	}

	protected static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform);
		g.SetActive(active);
		return g;
	}

	protected static T Add<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	protected static void Click(Component c) { c.SendMessage("OnMouseDown"); }

	/// <summary>A bus as the levels hold it: a rigidbody, and children 0 animator, 1 fan, 2 fly joystick.</summary>
	protected static GameObject Bus(string name)
	{
		var bus = Obj(name);
		bus.AddComponent<Rigidbody>();
		Obj("model", bus).AddComponent<Animator>();
		Obj("fan", bus);
		Obj("flyjoystick", bus, false);
		return bus;
	}

	/// <summary>A collider on its own object with the given tag, as physics hands triggers in.</summary>
	protected static Collider Tagged(string tag)
	{
		var g = Obj(tag);
		g.tag = tag;
		return g.AddComponent<Collider>();
	}
}
