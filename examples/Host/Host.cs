// The start: plays Unity's part for the game's first scenes. It builds, in code, the objects of
// each scene the game loads, with the real scripts on them, runs frames on the engine stand-in
// and sends what a player would: play, look at the next bus, select the first, pick level 1,
// wait out the loading screen and drive forward with the joystick.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Host
{
	static string built;
	static playgame play;
	static rightarrow right;
	static leftarrow left;
	static bus_selection select;
	static level_selection level1;
	static Joystickcontrol stick;

	static int Main()
	{
		Engine.Reset();
		Application.loadedLevelName = "mainmenu";
		Run(0.1f);
		Click(play);
		Run(0.1f);
		Click(right);
		Console.WriteLine("next bus locked: " + right.jeep2lock.activeSelf);
		Click(left);
		Click(select);
		Console.WriteLine("selectedbus: " + PlayerPrefs.GetString("selectedbus"));
		Run(0.1f);
		Click(level1);
		Run(2.5f);
		stick.OnPointerDown(new PointerEventData { position = new Vector2(200, 250) });
		Run(3);
		stick.OnPointerUp(null);
		Console.WriteLine(stick.cube.name + " position: " + stick.cube.transform.position);
		return 0;
	}

	static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f)
		{
			Build();
			Engine.Frame();
		}
	}

	static void Click(Component c) { c.SendMessage("OnMouseDown"); }

	static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		if (parent != null) g.transform.SetParent(parent.transform);
		return g;
	}

	static GameObject UI(string name, GameObject parent = null)
	{
		var g = new GameObject(name, typeof(RectTransform), typeof(Image));
		if (parent != null) g.transform.SetParent(parent.transform);
		return g;
	}

	/// <summary>Builds the scene that has just been loaded, as its scene file would hold it.</summary>
	static void Build()
	{
		if (Application.loadedLevelName == built) return;
		built = Application.loadedLevelName;
		Console.WriteLine("scene loaded: " + built);
		if (built == "mainmenu")
		{
			play = Obj("play").AddComponent<playgame>();
			Obj("quit").AddComponent<quitdialogueopen>().exitdialoguebox = Obj("exit dialog", false);
		}
		if (built == "bus_selection")
		{
			right = Obj("right arrow").AddComponent<rightarrow>();
			left = Obj("left arrow").AddComponent<leftarrow>();
			select = Obj("select").AddComponent<bus_selection>();
			select.levelname = "levelselection";
			var bus = new GameObject[6];
			var locks = new GameObject[6];
			for (int i = 1; i <= 5; i++)
			{
				(bus[i] = Obj("bus" + i, i == 1)).AddComponent<busrotate>();
				locks[i] = Obj("lock" + i + "text", false);
			}
			foreach (MonoBehaviour s in new MonoBehaviour[] { right, left, select })
				for (int i = 1; i <= 5; i++)
				{
					s.GetType().GetField("bus" + i).SetValue(s, bus[i]);
					if (i > 1 && s != select) s.GetType().GetField("lock" + i + "text").SetValue(s, locks[i]);
				}
			right.selectbtn = left.selectbtn = select.gameObject;
			right.jeep2lock = left.jeep2lock = Obj("padlock", false);
		}
		if (built == "levelselection")
		{
			var manage = Obj("levels").AddComponent<level_manage>();
			for (int i = 1; i <= 10; i++)
			{
				var button = Obj("level" + i);
				button.AddComponent<level_selection>().levelname = "" + i;
				if (i == 1) level1 = button.GetComponent<level_selection>();
				else typeof(level_manage).GetField("level" + i).SetValue(manage, button);
			}
		}
		if (built == "loadinglevel")
		{
			Obj("loading").AddComponent<loadingscript>();
			UI("gear1").AddComponent<gearrotate1>();
			UI("gear2").AddComponent<gear2roate>();
		}
		if (built == "1")
		{
			stick = UI("joystick").AddComponent<Joystickcontrol>();
			UI("knob", stick.gameObject);
			var bg = (RectTransform)stick.transform;
			bg.position = new Vector3(300, 50);
			bg.sizeDelta = new Vector2(200, 200);
			for (int i = 1; i <= 5; i++)
			{
				var bus = Obj("bus" + i, PlayerPrefs.GetString("selectedbus") == "bus" + i);
				bus.AddComponent<Rigidbody>();
				Obj("model", true, bus).AddComponent<Animator>();
				typeof(Joystickcontrol).GetField("playercar" + i).SetValue(stick, bus);
			}
			Obj("clock").AddComponent<timer>().timerLabel = Obj("time").AddComponent<Text>();
		}
	}
}
