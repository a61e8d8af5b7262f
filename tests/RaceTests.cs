/*
 * Drives the race scripts through faked trigger messages and frames, then asserts on the
 * PlayerPrefs keys, GameObject active states and static fields those scripts share. The ring and
 * flying-gate tests feed collisions in directly. The finish tests use the Finish helper to wire
 * every car, player-car and image slot before steering the outcome with stored rings and
 * positions. The last two tests check the text labels and the two clocks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
	[Fact]
	public void RingsCountOnceEachAndFinishOpens()
	{
		PlayerPrefs.SetInt("rings", 9);
		PlayerPrefs.SetInt("isfly", 1);
		var rings = Add<ringsScript>();
		rings.flineblocker = Obj("blocker");
		rings.finishblock = Obj("finishblock");
		Engine.Frame();
		// Both keys start non-zero, so a zero sum means the first frame cleared both counters.
		Assert.Equal(0, PlayerPrefs.GetInt("rings") + PlayerPrefs.GetInt("isfly"));
		Collider ring1 = Tagged("rings"), ring2 = Tagged("rings");
		ring1.gameObject.AddComponent<Renderer>();
		// Enter, stay, then enter again on the same ring must still count it only once.
		rings.SendMessage("OnTriggerEnter", ring1);
		rings.SendMessage("OnTriggerStay", ring1);
		rings.SendMessage("OnTriggerEnter", ring1);
		Assert.Equal(1, PlayerPrefs.GetInt("rings"));
		// A counted ring is expected to turn white.
		Assert.Equal(Color.white, ring1.renderer.material.color);
		rings.SendMessage("OnTriggerExit", ring1);
		ring2.gameObject.AddComponent<Renderer>();
		rings.SendMessage("OnTriggerEnter", ring2);
		Assert.Equal(2, PlayerPrefs.GetInt("rings"));

		// Reaching the finish line stores finish = 1 and hides the blocker.
		rings.SendMessage("OnTriggerEnter", Tagged("finishline"));
		Assert.Equal(1, PlayerPrefs.GetInt("finish"));
		Assert.False(rings.flineblocker.activeSelf);
		var delter = Tagged("finishdelter");
		rings.SendMessage("OnTriggerEnter", delter);
		// Unity's overloaded == makes destroyed objects compare equal to null, so this checks that
		// both were destroyed.
		Assert.True(delter.gameObject == null && rings.finishblock == null);
	}

	[Fact]
	public void RacersGetArrivalOrderAndRivalsFly()
	{
		var racers = new flyingdetect[7];
		// The list order is the arrival order. The duplicate "car5" at the end must not overwrite
		// the place 6 recorded by the first one.
		var tags = new[] { "car2", "Player", "car1", "car3", "car4", "car5", "car5" };
		for (int i = 0; i < 7; i++)
		{
			racers[i] = Add<flyingdetect>();
			racers[i].tag = tags[i];
			racers[i].gameObject.AddComponent<Animator>();
			Obj("fan", racers[i].gameObject);
		}
		Engine.Frame();
		var gate = Tagged("flyingmode");
		for (int i = 0; i < 7; i++) racers[i].SendMessage("OnTriggerEnter", gate);
		Assert.Equal(1, PlayerPrefs.GetInt("car2pos"));
		Assert.Equal(2, PlayerPrefs.GetInt("playercar"));
		Assert.Equal(3, PlayerPrefs.GetInt("car1pos"));
		Assert.Equal(6, PlayerPrefs.GetInt("car5pos"));
		Assert.True(racers[0].GetComponent<Animator>().GetBool("fly"));
		Engine.Frame();
		// After the gate, a rival's first child ends up at y = 200 while the player's stays at 0.
		Assert.Equal(200, racers[0].transform.GetChild(0).eulerAngles.y, 3);
		Assert.Equal(0, racers[1].transform.GetChild(0).eulerAngles.y, 3);
		racers[6].SendMessage("OnTriggerExit", gate);
		// Leaving the gate is expected to bring the shared static counter back to zero.
		Assert.Equal(0, flyingdetect.count);
	}

	finishline Finish(int levelnum)
	{
		var f = Add<finishline>();
		f.levelnum = levelnum;
		f.lastposnum = 3;
		// Sets car1–5, playercar1–5 and car1image–5 by reflection. Image slots start inactive and
		// the rest start active.
		foreach (var (name, suffix) in new[] { ("car", ""), ("playercar", ""), ("car", "image") })
			for (int i = 1; i <= 5; i++)
				typeof(finishline).GetField(name + i + suffix).SetValue(f, Obj(name + i + suffix, active: suffix == ""));
		f.ringtxt = Obj("ringtxt", active: false);
		f.levelwinGUI = Obj("win", active: false);
		f.levelloseGUI = Obj("lose", active: false);
		PlayerPrefs.SetString("selectedbus", "bus2");
		PlayerPrefs.SetInt("finish", 1);
		Engine.Frame();
		// The first frame consumes the finish flag and shows only the selected bus2 player car.
		Assert.Equal(0, PlayerPrefs.GetInt("finish"));
		Assert.True(f.playercar2.activeSelf && !f.playercar1.activeSelf && !f.playercar5.activeSelf);
		// Re-arms the flag so the caller's next frame runs the finish logic.
		PlayerPrefs.SetInt("finish", 1);
		return f;
	}

	[Theory]
	[InlineData(2, 3)]
	[InlineData(5, 5)]
	public void FinishNeedsSixteenRingsThenKnocksOutLastRival(int saved, int kept)
	{
		PlayerPrefs.SetInt("savedlevel", saved);
		PlayerPrefs.SetInt("car2state", 1);
		PlayerPrefs.SetInt("rings", 15);
		var f = Finish(3);
		Assert.Equal(kept, PlayerPrefs.GetInt("savedlevel"));
		Assert.False(f.car2.activeSelf);
		Engine.Frame();
		// With 15 rings, the ring hint appears and neither the win nor the lose screen does.
		Assert.True(f.ringtxt.activeSelf && !f.levelwinGUI.activeSelf && !f.levelloseGUI.activeSelf);

		PlayerPrefs.SetInt("rings", 16);
		PlayerPrefs.SetInt("playercar", 2);
		PlayerPrefs.SetInt("car4pos", 3);
		Engine.Frame();
		// With 16 rings, the player in place 2 wins. The rival in place 3 (lastposnum) is knocked
		// out, so its state becomes 1, carelim becomes 4 and time stops.
		Assert.True(f.levelwinGUI.activeSelf && f.car4image.activeSelf && !f.levelloseGUI.activeSelf && !f.ringtxt.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("car4state"));
		Assert.Equal(4, PlayerPrefs.GetInt("carelim"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PlayerAtLastPlaceLosesAndLevelOneRestoresRivals()
	{
		PlayerPrefs.SetInt("car2state", 1);
		PlayerPrefs.SetInt("rings", 16);
		PlayerPrefs.SetInt("playercar", 3);
		PlayerPrefs.SetInt("car4pos", 3);
		var f = Finish(1);
		// Level 1 resets the eliminated rival's state to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("car2state"));
		Engine.Frame();
		// The player is in place 3, which equals lastposnum, so the level is lost and carelim
		// becomes 6.
		Assert.True(f.levelloseGUI.activeSelf && !f.levelwinGUI.activeSelf && !f.car4image.activeSelf);
		Assert.Equal(6, PlayerPrefs.GetInt("carelim"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PositionDisplaysShowStoredPlaceAndLap()
	{
		PlayerPrefs.SetInt("playercar", 1);
		PlayerPrefs.SetString("lap", "2/3");
		var place = Add<Text>();
		place.gameObject.AddComponent<positionScript>();
		var both = Add<Text>();
		var lap = both.gameObject.AddComponent<postext>().laptext = Add<Text>();
		Engine.Frame();
		Assert.Equal("1", place.text);
		Assert.Equal("1", both.text);
		Assert.Equal("2/3", lap.text);
	}

	[Fact]
	public void TimeLeftRunsOutAndFailsLevelWhileTimerCountsUp()
	{
		var left = Add<timeleft>();
		left.time = 65.6f;
		left.timerLabel = Add<Text>();
		left.levelfailedtext = Obj("failed", active: false);
		left.levelcompleteGUI = Obj("gui", active: false);
		left.levelcomplete_nexylevelbtn = Obj("next");
		var up = Add<timer>();
		up.timerLabel = Add<Text>();
		// Two half-second frames give one second. The countdown from 65.6 shows 1:05, and the
		// count-up shows one second.
		Engine.Frames(2, 0.5f);
		Assert.Equal("1:05", left.timerLabel.text);
		Assert.Equal("00 : 01 : 000", up.timerLabel.text);
		Engine.Frames(130, 0.5f);
		Assert.False(timeleft.islevelfailed);
		// The level fails within these five frames. It pauses audio, stops time and hides the
		// next-level button.
		Engine.Frames(5, 0.5f);
		Assert.True(timeleft.islevelfailed && left.levelcompleteGUI.activeSelf && left.levelfailedtext.activeSelf);
		Assert.False(left.levelcomplete_nexylevelbtn.activeSelf);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, Time.timeScale);
		string shown = up.timerLabel.text + left.timerLabel.text;
		// Even with time resumed, a further frame must leave both labels frozen.
		Time.timeScale = 1;
		Engine.Frame();
		Assert.Equal(shown, up.timerLabel.text + left.timerLabel.text);
	}
}
