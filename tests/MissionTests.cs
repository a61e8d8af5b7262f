/*
 * Plays the mission scripts through their triggers and wheel contacts: passenger pickup and
 * drop-off, parking, the tow truck, and a horse on waypoints. Wheels gives a bus four wheel
 * colliders, Put sets the collider each wheel stands on, and Place makes a collider object at a
 * ground position. The scripts report back through kinematic flags, shown objects, animator floats
 * and the static passenger counters that GameTest resets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	static WheelCollider[] Wheels(GameObject bus)
	{
		return Enumerable.Range(0, 4).Select(i => Obj("wheel" + i, bus).AddComponent<WheelCollider>()).ToArray();
	}

	static void Put(WheelCollider[] wheels, params GameObject[] grounds)
	{
		// Grounds repeat in turn. With three grounds, wheels 0 to 2 take them in order and wheel 3
		// takes the first again; a single ground covers all four wheels. Each ground needs a
		// Collider.
		for (int i = 0; i < 4; i++) wheels[i].ground = grounds[i % grounds.Length].GetComponent<Collider>();
	}

	static GameObject Place(string name, float x, float z, bool active = true)
	{
		var g = Obj(name, active: active);
		g.AddComponent<Collider>();
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	[Theory]
	[InlineData("bus1")]
	[InlineData("bus2")]
	public void PassengerBoardsAtStandAndLeavesAtStop(string name)
	{
		PlayerPrefs.SetString("selectedbus", name);
		var buses = new[] { Bus("bus1"), Bus("bus2") };
		var wheels1 = Wheels(buses[0]);
		var wheels2 = Wheels(buses[1]);
		var bus = name == "bus1" ? buses[0] : buses[1];
		var wheels = name == "bus1" ? wheels1 : wheels2;
		var gui = Obj("gui", active: false);
		var text = Obj("complete", active: false);
		// A passenger group as the level holds it; the run has two drop-offs in all.
		passenger_stop_manage Group(GameObject host, GameObject stand, float stopx)
		{
			var g = host.AddComponent<passenger_stop_manage>();
			host.AddComponent<Animator>();
			g.noofpassengers = 1;
			g.totalpassenger = 2;
			g.Bus = buses[0]; g.Bus2 = buses[1];
			g.mywc = wheels1[0]; g.mywc2 = wheels1[1]; g.mywc3 = wheels1[2]; g.mywc4 = wheels1[3];
			g.mywc5 = wheels2[0]; g.mywc6 = wheels2[1]; g.mywc7 = wheels2[2]; g.mywc8 = wheels2[3];
			g.stopstand = stand;
			g.stop1 = Place("stop", stopx, 0, false);
			g.entrancepoint1 = g.entrancepoint2 = Place("entrance", 4, stand.transform.position.z);
			g.exitpoint1 = g.exitpoint2 = Place("exit", stopx + 2, 0);
			g.passengertoexit = Obj("walker");
			g.levelcompleteGUI = gui;
			g.levelcompletetext = text;
			var follow = (g.passengeronstop = Obj("passenger")).AddComponent<FollowTarget>();
			follow.enabled = false;
			follow.target = g.entrancepoint1.transform;
			follow.transform.position = stand.transform.position;
			return g;
		}
		// The stand is at (0, 0, 10), the first stop at (10, 0, 0) and the next stand at (0, 0,
		// -10), so the arrow at the origin reads a yaw of 0, then 90, then 180 as its target moves
		// on.
		var m = Group(Obj("passenger manager"), Place("stand", 0, 10), 10);
		m.nextpassneger = Place("next stop", 0, -10, false);
		m.nextpassnegercharacter = Obj("next passenger", active: false);
		// The second group's manager sits on its passenger, hidden until the first drop-off shows it.
		var second = Group(m.nextpassnegercharacter, m.nextpassneger, -10);
		m.cureentstoppassneger = Obj("stand passenger");
		var walk = m.passengeronstop.GetComponent<FollowTarget>();
		var arrow = Add<ArrowGPS>().transform;
		Engine.Frame();
		Assert.False((bus == m.Bus ? m.Bus2 : m.Bus).activeSelf);
		Assert.Equal(0, arrow.eulerAngles.y, 2);

		// Three wheels on the stand and one on the road start nothing. With all four on the stand,
		// the walk starts, the bus is held and the stop shows.
		Put(wheels, m.stopstand, m.stopstand, m.stopstand, Obj("road").AddComponent<Collider>().gameObject);
		Engine.Frame();
		Assert.False(walk.enabled || bus.rigidbody.isKinematic || m.stop1.activeSelf);
		Put(wheels, m.stopstand);
		Engine.Frame();
		Assert.True(walk.enabled && bus.rigidbody.isKinematic && m.stop1.activeSelf);
		Assert.Equal(2, m.GetComponent<Animator>().GetFloat("iswalk"));
		// Two frames passed 0.5 walk the passenger 1 unit toward the entrance at x 4, facing +x,
		// which is a yaw of 90.
		Engine.Frames(2, 0.5f);
		Assert.Equal(1, walk.transform.position.x, 3);
		Assert.Equal(90, walk.transform.eulerAngles.y, 2);

		// Reaching the entrance boards the passenger: the count rises, the stand and passenger
		// hide, and the bus is free again.
		m.SendMessage("OnTriggerEnter", m.entrancepoint1.GetComponent<Collider>());
		Assert.Equal(1, passenger_stop_manage.passcount);
		Assert.False(m.passengeronstop.activeSelf || m.stopstand.activeSelf || bus.rigidbody.isKinematic);
		Engine.Frame();
		Assert.Equal(90, arrow.eulerAngles.y, 2);

		Put(wheels, m.stop1);
		Engine.Frame();
		Assert.True(bus.rigidbody.isKinematic);
		Assert.Equal(1, m.GetComponent<Animator>().GetFloat("iswalk"));
		// The drop-off takes 50 frames. After 49 the stop still shows; on the 50th a walker clone
		// appears at the exit, at x 12, which is stopx + 2.
		Engine.Frames(49);
		Assert.True(m.stop1.activeSelf);
		Engine.Frame();
		Assert.Equal(12, GameObject.Find("walker(Clone)").transform.position.x);
		Assert.False(m.stop1.activeSelf || bus.rigidbody.isKinematic);
		// Fifty frames later, the first of the two drop-offs shows the next stand and passenger
		// instead of the completion GUI.
		Engine.Frames(50);
		Assert.False(gui.activeSelf || text.activeSelf);
		Assert.True(m.nextpassneger.activeSelf && m.nextpassnegercharacter.activeSelf && !m.cureentstoppassneger.activeSelf);
		Assert.Equal(1, passenger_stop_manage.passenger_done);
		Engine.Frame();
		Assert.Equal(180, arrow.eulerAngles.y, 2);

		// The second group, reached and served the same way, completes the level and resets
		// passenger_done to 0.
		Put(wheels, second.stopstand);
		Engine.Frame();
		second.SendMessage("OnTriggerEnter", second.entrancepoint1.GetComponent<Collider>());
		Put(wheels, second.stop1);
		Engine.Frames(51);
		Assert.True(gui.activeSelf && text.activeSelf);
		Assert.Equal(0, passenger_stop_manage.passenger_done);
	}

	[Fact]
	public void ParkingCompletesOnlyWithAllFourWheelsOnStand()
	{
		PlayerPrefs.SetString("selectedbus", "bus3");
		var p = Add<parking_manage>();
		p.jeep1 = Obj("jeep1"); p.jeep2 = Obj("jeep2"); p.jeep4 = Obj("jeep4"); p.jeep5 = Obj("jeep5");
		var wheels = Wheels(p.jeep3 = Bus("jeep3"));
		p.mywc9 = wheels[0]; p.mywc10 = wheels[1]; p.mywc11 = wheels[2]; p.mywc12 = wheels[3];
		p.stopstand = Place("stand", 0, 0);
		p.complete_game_GUI = Obj("gui", active: false);
		p.level_complete_text = Obj("text", active: false);
		// Wheel 2 stands on the road and wheel 3, by wrap-around, on the stand, so with three of
		// four wheels on the stand parking does not complete.
		Put(wheels, p.stopstand, p.stopstand, Place("road", 0, 5));
		Engine.Frame();
		Assert.True(p.jeep3.activeSelf && !p.jeep1.activeSelf && !p.jeep5.activeSelf);
		Assert.False(p.jeep3.rigidbody.isKinematic || timeleft.islevelfailed || p.complete_game_GUI.activeSelf);
		Put(wheels, p.stopstand);
		Engine.Frame();
		// With all four wheels on the stand, parking completes and sets the islevelfailed flag
		// along with the GUI.
		Assert.True(p.jeep3.rigidbody.isKinematic && timeleft.islevelfailed && p.complete_game_GUI.activeSelf && p.level_complete_text.activeSelf);
	}

	[Fact]
	public void TowTruckHandsControlToCarThenToTruckCamera()
	{
		var truck = Add<tracktercrash>();
		truck.gameObject.AddComponent<Rigidbody>();
		truck.car1 = Bus("car1");
		truck.car2ontruck = Bus("car2");
		truck.car1cam = Obj("car1cam");
		truck.car2cam = Obj("car2cam");
		truck.truckcam = Obj("truckcam");
		truck.truckrod = Obj("rod", active: false);
		truck.car1ontruckcam = Obj("ontruckcam", active: false);
		// At the start car1 is held and its camera hidden. The pickpoint trigger hands control to
		// car1, and the exitpoint trigger swaps to the on-truck camera and releases car2.
		Engine.Frame();
		Assert.True(truck.car1.rigidbody.isKinematic && !truck.car1cam.activeSelf);
		truck.SendMessage("OnTriggerEnter", Tagged("pickpoint"));
		Assert.True(truck.truckrod.activeSelf && truck.rigidbody.isKinematic && !truck.truckcam.activeSelf);
		Assert.True(!truck.car1.rigidbody.isKinematic && truck.car1cam.activeSelf);
		// car2 is made kinematic here so that its release at the exit point can be seen.
		truck.car2ontruck.rigidbody.isKinematic = true;
		truck.SendMessage("OnTriggerEnter", Tagged("exitpoint"));
		Assert.True(!truck.car1cam.activeSelf && !truck.car2cam.activeSelf && truck.car1ontruckcam.activeSelf);
		Assert.False(truck.car2ontruck.rigidbody.isKinematic);
	}

	[Fact]
	public void HorseWalksOrRunsTowardWaypointsAndWraps()
	{
		var horse = Add<myHorseway>();
		var anim = horse.gameObject.AddComponent<Animation>();
		horse.dino = Place("dino", 0, 500);
		horse.target = new[] { Place("w0", 0, 100), Place("w1", 100, 0, false), Place("w2", 0, -100, false) }.Select(g => g.transform).ToArray();
		// With the dino 500 away the horse walks, 0.2 a frame. With the dino at z 150 it runs, 2
		// in one frame.
		Engine.Frames(2);
		Assert.Equal("Horse_Walk", anim.clip);
		Assert.Equal(0.4f, horse.transform.position.z, 3);
		horse.dino.transform.position = new Vector3(0, 0, 150);
		Engine.Frame();
		Assert.Equal("Horse_Run", anim.clip);
		Assert.Equal(2.4f, horse.transform.position.z, 3);
		horse.transform.position = new Vector3(0, 0, 100);
		// Touching w0 at (0, 0, 100) turns the horse toward w1 at (100, 0, 0); that direction,
		// (100, 0, -100), has a yaw of 135.
		horse.SendMessage("OnTriggerEnter", Tagged("w0"));
		Engine.Frame(1);
		Assert.InRange(horse.transform.eulerAngles.y, 130, 140);
		// Past the last waypoint the index wraps to 0 and only w0 stays active.
		horse.SendMessage("OnTriggerEnter", Tagged("w1"));
		horse.SendMessage("OnTriggerEnter", Tagged("w2"));
		Assert.Equal(0, horse.point);
		Assert.True(horse.target[0].gameObject.activeSelf && !horse.target[1].gameObject.activeSelf && !horse.target[2].gameObject.activeSelf);
	}
}
