/*
 * Exercises the vehicle controls as a level would. Each test builds the objects it needs with the
 * GameTest helpers, calls the handlers that UI or physics would call, advances the engine, and
 * checks positions, angles, animator flags and prefs. The scripts and the test pass state through
 * PlayerPrefs keys such as selectedbus, gamestart, move, isfly and collide, so each key is set
 * before the frame that reads it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;
using Xunit;

public class DrivingTests : GameTest
{
	[Fact]
	public void JoystickDrivesSelectedBusAndJumpClearsHurdles()
	{
		Application.loadedLevelName = "2";
		PlayerPrefs.SetString("selectedbus", "bus2");
		PlayerPrefs.SetInt("gamestart", 1);
		// Passing RectTransform makes pad.transform a RectTransform, which the cast below relies
		// on.
		var pad = new GameObject("joystick", typeof(RectTransform), typeof(Image));
		var knob = (RectTransform)new GameObject("knob", typeof(RectTransform), typeof(Image)).transform;
		knob.SetParent(pad.transform);
		var bg = (RectTransform)pad.transform;
		// With the pad at (500, 100), the press at (400, 300) lies at (-100, 200) from it, because
		// the stub subtracts the pad's position and ignores the camera.
		bg.position = new Vector3(500, 100);
		bg.sizeDelta = new Vector2(200, 200);
		var hurdle = Obj("hurdle");
		Obj("post", hurdle);
		var bar1 = Obj("bar1", hurdle).AddComponent<Collider>();
		var bar2 = Obj("bar2", hurdle).AddComponent<Collider>();
		var stick = pad.AddComponent<Joystickcontrol>();
		var bus = (stick.playercar2 = Bus("bus2")).transform;
		stick.jumpHurdlemain = new[] { hurdle };
		stick.jumpHurdle1 = new Collider[1];
		stick.jumpHurdle2 = new Collider[1];
		Engine.Frame();

		stick.OnPointerDown(new PointerEventData { position = new Vector2(400, 300) });
		// The knob stops 50 up, well short of the raw offset of 200.
		Assert.Equal(50, knob.anchoredPosition.y, 3);
		Engine.Frames(10);
		Assert.Equal(10, bus.position.z, 3);
		// The drag point lies at (0, 200) from the pad, and one frame later the bus has turned
		// 3.54 degrees.
		stick.OnDrag(new PointerEventData { position = new Vector2(500, 300) });
		Assert.Equal(35.36f, knob.anchoredPosition.x, 2);
		Engine.Frame();
		Assert.Equal(3.54f, bus.eulerAngles.y, 2);
		// With gamestart at 0 the yaw must not change, so steering waits on that flag.
		PlayerPrefs.SetInt("gamestart", 0);
		Engine.Frame();
		Assert.Equal(3.54f, bus.eulerAngles.y, 2);

		stick.OnPointerUp(null);
		PlayerPrefs.SetInt("gamestart", 1);
		// Once the pointer is up, the Horizontal axis steers: a value of -2, past the usual -1 to
		// 1, turns the bus back 2 degrees in one frame.
		Input.SetAxis("Horizontal", -2);
		Engine.Frame();
		Assert.Equal(1.54f, bus.eulerAngles.y, 2);

		var anim = bus.GetChild(0).GetComponent<Animator>();
		stick.IsJump();
		Assert.True(anim.GetBool("Isjump"));
		// After 74 frames both hurdle bars are off, so the bus passes through. Two frames later
		// they are on again and Isjump is cleared.
		Engine.Frames(74);
		Assert.False(bar1.enabled || bar2.enabled);
		Engine.Frames(2);
		Assert.True(bar1.enabled && bar2.enabled);
		Assert.False(anim.GetBool("Isjump"));
	}

	[Fact]
	public void SteeringButtonsTurnCarThroughCarUserControl()
	{
		var leftButton = Obj("left");
		var left = leftButton.AddComponent<moveleft>();
		var right = Add<righmovemnet>();
		right.btn2 = leftButton.AddComponent<Button>();
		var car = Add<CarUserControl>().transform;
		Engine.Frames(10);
		Assert.True(car.GetComponent<CarController>().CurrentSpeed > 0);
		Assert.True(car.position.z > 0);
		Assert.Equal(0, car.eulerAngles.y, 3);

		// SendMessage calls the button handler by name. While right is held, move is 1 and the car
		// turns to a yaw between 1 and 90.
		right.SendMessage("pressed", new BaseEventData());
		Engine.Frames(10);
		Assert.Equal(1f, PlayerPrefs.GetFloat("move"));
		float turned = car.eulerAngles.y;
		Assert.InRange(turned, 1, 90);
		right.SendMessage("notpressed", new BaseEventData());
		left.SendMessage("pressed1", new BaseEventData());
		Engine.Frames(10);
		Assert.Equal(-1f, PlayerPrefs.GetFloat("move"));
		Assert.True(car.eulerAngles.y < turned);
		left.SendMessage("notpressed1", new BaseEventData());
		Engine.Frame();
		Assert.Equal(0f, PlayerPrefs.GetFloat("move"));

		Add<LeftMovement>().pressed1(null);
		Engine.Frame();
		Assert.Equal(-1f, PlayerPrefs.GetFloat("move"));
	}

	[Fact]
	public void DriveAndReverseButtonsMoveSelectedBusWhileHeld()
	{
		PlayerPrefs.SetString("selectedbus", "bus1");
		var bus = Bus("bus1").transform;
		var drive = Add<race>();
		var back = Add<reverse>();
		drive.playercar1 = back.playercar1 = bus.gameObject;
		Engine.Frame();
		// Five frames held and then five released leave the bus at z 5, so motion stops when the
		// button is released. Two reverse frames then take it 2 units back.
		drive.pressed1(null);
		Engine.Frames(5, 0.1f);
		drive.notpressed1(null);
		Engine.Frames(5, 0.1f);
		Assert.Equal(5, bus.position.z, 3);
		back.pressed1(null);
		Engine.Frames(2, 0.1f);
		Assert.Equal(3, bus.position.z, 3);
	}

	[Fact]
	public void SelectedBusNamingNoBusKeepsInspectorBus()
	{
		// The name truck matches no bus, so reverse moves the object in its bus field, one unit
		// back in the single frame.
		PlayerPrefs.SetString("selectedbus", "truck");
		var back = Add<reverse>();
		back.playercar1 = Bus("bus1");
		var inspectorBus = back.bus = Obj("inspector bus");
		Engine.Frame();
		back.pressed1(null);
		Engine.Frame(0.1f);
		Assert.Equal(-1, inspectorBus.transform.position.z, 3);
	}

	[Fact]
	public void OtherControlsMoveAndAnimateByInput()
	{
		var mover = Add<playermove>().transform;
		var turner = Add<rightturn>().transform;
		var anim = Add<Animator>();
		anim.gameObject.AddComponent<turncontrollscript>();
		Input.SetAxis("Horizontal", 0.5f);
		GUI.heldButton = "Right";
		Engine.Frames(3, 0.5f);
		Assert.Equal(1.5f, mover.position.z, 3);
		Assert.Equal(1, turner.position.x, 3);
		Assert.True(anim.GetBool("isright") && !anim.GetBool("isleft"));
		Input.SetAxis("Horizontal", -0.5f);
		Engine.Frame();
		Assert.True(anim.GetBool("isleft") && !anim.GetBool("isright"));
		Input.SetAxis("Horizontal", 0);
		Engine.Frame();
		Assert.True(anim.GetBool("isleft") && !anim.GetBool("isright"));
	}

	[Fact]
	public void CameraSwitchPutsSelectedBusInSlotOneAndCycles()
	{
		// Selecting bus4 puts playercar4 into slot 1 of objects in place of inspector, while the
		// label starts on top.
		PlayerPrefs.SetString("selectedbus", "bus4");
		var cams = Add<CameraSwitch>();
		cams.text = Add<Text>();
		cams.playercar4 = Obj("bus4", active: false);
		cams.objects = new[] { Obj("top"), Obj("inspector"), Obj("side", active: false) };
		Engine.Frame();
		Assert.Equal("top", cams.text.text);
		// Each NextCamera call shows only the object the label names, cycling through bus4, side
		// and back to top.
		foreach (var shown in new[] { "bus4", "side", "top" })
		{
			cams.NextCamera();
			Assert.Equal(shown, cams.text.text);
			foreach (var o in cams.objects) Assert.Equal(o.name == shown, o.activeSelf);
		}
	}

	[Fact]
	public void ResetSetsAllCarsUprightInPlace()
	{
		var cars = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			cars[i] = Obj("car" + i);
			cars[i].transform.position = new Vector3(i, 2, 3);
			cars[i].transform.eulerAngles = new Vector3(30, 40, 90);
		}
		var reset = Add<LevelReset>();
		var reseter = Add<reseter>();
		// Both scripts take the cars through the public fields car1 to car5, which are filled by
		// reflection.
		foreach (Component r in new Component[] { reset, reseter })
			for (int i = 0; i < 5; i++) r.GetType().GetField("car" + (i + 1)).SetValue(r, cars[i]);
		reset.OnPointerClick(null);
		Assert.All(cars, c => Assert.Equal(Quaternion.identity, c.transform.rotation));
		// Ressett must level car3, tipped 10 degrees about x, and leave its x position at 2.
		cars[2].transform.eulerAngles = new Vector3(10, 0, 0);
		reseter.Ressett();
		Assert.Equal(0, cars[2].transform.eulerAngles.x, 3);
		Assert.Equal(2, cars[2].transform.position.x, 3);
	}

	[Fact]
	public void FlyModeLiftsBusUntilItHitsSomething()
	{
		PlayerPrefs.SetString("selectedbus", "bus1");
		var bus = Bus("bus1");
		var rings = bus.AddComponent<ringsScript>();
		var flyButton = Obj("fly");
		var roadButton = Obj("road", active: false);
		var fly = Add<flybutton>();
		var road = Add<roadbtn>();
		fly.playercar1 = road.playercar1 = bus;
		fly.fly = road.fly = flyButton;
		fly.roadbtn = road.roadbt = roadButton;
		var anim = bus.transform.GetChild(0).GetComponent<Animator>();
		var fan = bus.transform.GetChild(1);
		var stick = bus.transform.GetChild(2).gameObject;
		Engine.Frame();
		fly.flybtn();
		Assert.Equal(1, PlayerPrefs.GetInt("isfly"));
		Assert.Equal(3, anim.GetFloat("isfly"));
		Assert.True(bus.rigidbody.isKinematic && roadButton.activeSelf && stick.activeSelf && !flyButton.activeSelf);
		Engine.Frame();
		Assert.Equal(40, fan.eulerAngles.y, 3);

		// Staying in a trigger tagged nonobj lets physics act on the bus; leaving it restores the
		// kinematic hover.
		var obstacle = Tagged("nonobj");
		rings.SendMessage("OnTriggerStay", obstacle);
		Assert.False(bus.rigidbody.isKinematic);
		rings.SendMessage("OnTriggerExit", obstacle);
		Assert.True(bus.rigidbody.isKinematic);

		// A car3 trigger sets collide to 1. The next frame ends flight: it clears both prefs and
		// the animator float, drops the bus to y -1 and swaps the buttons back.
		rings.SendMessage("OnTriggerEnter", Tagged("car3"));
		Assert.Equal(1, PlayerPrefs.GetInt("collide"));
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("isfly"));
		Assert.Equal(0, PlayerPrefs.GetInt("collide"));
		Assert.Equal(0, anim.GetFloat("isfly"));
		Assert.Equal(-1, bus.transform.position.y, 3);
		Assert.True(!bus.rigidbody.isKinematic && !roadButton.activeSelf && !stick.activeSelf && flyButton.activeSelf);
	}
}
