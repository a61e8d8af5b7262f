/*
 * Walks through the menu flow, from the main menu to the showroom, level pick, loading screen,
 * pause, restart and next level. The scripts pass choices on through PlayerPrefs and
 * Application.loadedLevelName, which the tests read back. The showroom fields below are shared by
 * Arrow and Step and are fresh for each test, since xUnit creates a new instance for every test.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuStartsAdsAndPlayLoadsShowroom()
	{
		var play = Add<playgame>();
		Engine.Frame();
		// The first frame is expected to start ads with the placeholder publisher id and to show
		// an interstitial.
		Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.publisherId);
		Assert.True(HZInterstitialAd.shows > 0);
		Click(play);
		Assert.Equal("bus_selection", Application.loadedLevelName);
		// A destroyed Unity object compares equal to null, so this checks that loading the
		// showroom destroyed the script.
		Assert.True(play == null);
	}

	[Fact]
	public void StorePageOpensDeveloperUrl()
	{
		Click(Add<moreapps>());
		Assert.StartsWith("https://play.google.com/store/apps/developer", Application.openedURL);
	}

	[Fact]
	public void EscapeOpensExitDialogWhichClosesAndQuits()
	{
		var dialog = Obj("dialog", active: false);
		Add<quitdialogueopen>().exitdialoguebox = dialog;
		var close = Add<close_dialogue>();
		close.dialogbox = dialog;
		// Audio starts paused so that the first frame can be seen to unpause it; the dialog stays
		// hidden until Escape is pressed.
		AudioListener.pause = true;
		Engine.Frame();
		Assert.False(dialog.activeSelf);
		Assert.False(AudioListener.pause);
		Input.SetKey(KeyCode.Escape, true);
		Engine.Frame();
		Assert.True(dialog.activeSelf);
		Click(close);
		Assert.False(dialog.activeSelf);
		Add<quitgame>().exitgame();
		Assert.True(Application.quitRequested);
	}

	/// <summary>
	/// Indexed from 1 to match bus1 to bus5; the lock texts start at lock2text.
	/// </summary>
	GameObject[] bus = new GameObject[6], lockText = new GameObject[6];
	GameObject select, padlock;

	T Arrow<T>() where T : Component
	{
		// Fills bus1 to bus5, lock2text to lock5text, selectbtn and jeep2lock by reflection, so
		// both arrow scripts share the same objects.
		var arrow = Add<T>();
		foreach (var name in new[] { "bus", "lock" })
			for (int i = name == "bus" ? 1 : 2; i <= 5; i++)
				typeof(T).GetField(name + i + (name == "lock" ? "text" : "")).SetValue(arrow, name == "bus" ? bus[i] : lockText[i]);
		typeof(T).GetField("selectbtn").SetValue(arrow, select);
		typeof(T).GetField("jeep2lock").SetValue(arrow, padlock);
		return arrow;
	}

	void Step(Component arrow, int shown, bool locked)
	{
		// After a click exactly one bus is shown. A locked bus shows its lock text and the padlock
		// and hides select; an unlocked bus does the reverse.
		Click(arrow);
		for (int i = 1; i <= 5; i++) Assert.Equal(i == shown, bus[i].activeSelf);
		for (int i = 2; i <= 5; i++) Assert.Equal(locked && i == shown, lockText[i].activeSelf);
		Assert.Equal(!locked, select.activeSelf);
		Assert.Equal(locked, padlock.activeSelf);
	}

	[Fact]
	public void ShowroomStepsBothWaysAndLocksBusesPastSavedLevel()
	{
		for (int i = 1; i <= 5; i++) { bus[i] = Obj("bus" + i, active: i == 1); lockText[i] = Obj("lock" + i, active: false); }
		select = Obj("select");
		padlock = Obj("padlock", active: false);
		// With savedlevel at 3, buses 4 and 5 are locked. The right arrow wraps from 5 to 1, and
		// the left arrow from 1 to 5.
		PlayerPrefs.SetInt("savedlevel", 3);
		var right = Arrow<rightarrow>();
		var left = Arrow<leftarrow>();
		var spin = bus[1].AddComponent<busrotate>();
		Engine.Frames(2);
		Assert.Equal(358, spin.transform.eulerAngles.y, 3);
		Step(right, 2, false); Step(right, 3, false); Step(right, 4, true); Step(right, 5, true); Step(right, 1, false);
		Step(left, 5, true); Step(left, 4, true); Step(left, 3, false); Step(left, 2, false); Step(left, 1, false);
	}

	[Fact]
	public void SelectButtonStoresActiveBusAndLoadsLevelSelection()
	{
		var select = Add<bus_selection>();
		select.bus1 = Obj("b1", active: false); select.bus2 = Obj("b2", active: false); select.bus3 = Obj("b3");
		select.bus4 = Obj("b4", active: false); select.bus5 = Obj("b5", active: false);
		select.levelname = "levelselection";
		// The click stores the name of the one active bus, bus3, and loads the level named in
		// levelname.
		Click(select);
		Assert.Equal("bus3", PlayerPrefs.GetString("selectedbus"));
		Assert.Equal("levelselection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionHidesLevelsUpToSavedAndPicksOne()
	{
		PlayerPrefs.SetInt("savedlevel", 4);
		var manage = Add<level_manage>();
		var level = new GameObject[11];
		for (int i = 2; i <= 10; i++) typeof(level_manage).GetField("level" + i).SetValue(manage, level[i] = Obj("level" + i));
		Engine.Frame();
		for (int i = 2; i <= 10; i++) Assert.Equal(i > 4, level[i].activeSelf);
		var pick = level[7].AddComponent<level_selection>();
		pick.levelname = "7";
		// Picking a level stores it in leveltoload and goes through the loadinglevel scene rather
		// than loading the level directly.
		Click(pick);
		Assert.Equal("7", PlayerPrefs.GetString("leveltoload"));
		Assert.Equal("loadinglevel", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenLoadsPickedLevelAfterTwoSecondsAndStartsGame()
	{
		PlayerPrefs.SetString("leveltoload", "7");
		Application.loadedLevelName = "loadinglevel";
		passenger_stop_manage.passenger_done = 1;
		Add<loadingscript>();
		var gear1 = Add<gearrotate1>();
		gear1.gameObject.AddComponent<Image>();
		var gear2 = Add<gear2roate>();
		gear2.gameObject.AddComponent<Image>();
		// After three frames passed 0.5 each, the gears have turned 3 degrees in opposite
		// directions and the scene is unchanged. Two more frames load level 7, so the switch comes
		// after the third frame and by the fifth.
		Engine.Frames(3, 0.5f);
		Assert.Equal(3, gear1.transform.eulerAngles.z, 3);
		Assert.Equal(357, gear2.transform.eulerAngles.z, 3);
		Assert.Equal("loadinglevel", Application.loadedLevelName);
		Engine.Frames(2, 0.5f);
		Assert.Equal("7", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("gamestart"));
		Assert.Equal(0, passenger_stop_manage.passenger_done);
	}

	[Fact]
	public void PauseMenuResumesAndLoadsNextLevel()
	{
		var menu = Obj("pause");
		var resume = Add<resume>();
		resume.pausemenu = menu;
		resume.levelname = "3";
		// Time and audio start stopped, so the click can be seen to restart both and hide the
		// menu.
		Time.timeScale = 0;
		AudioListener.pause = true;
		Click(resume);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(menu.activeSelf);
		resume.nextlevel();
		Assert.Equal("3", Application.loadedLevelName);
	}

	[Fact]
	public void RestartReloadsCurrentLevelRunning()
	{
		Application.loadedLevelName = "4";
		var restart = Add<restartlevel>();
		Time.timeScale = 0;
		AudioListener.pause = true;
		// Restart must undo a frozen time scale, paused audio and a leftover passenger count, and
		// destroy itself while reloading level 4.
		passenger_stop_manage.passenger_done = 1;
		Click(restart);
		Assert.True(restart == null);
		Assert.Equal("4", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Equal(0, passenger_stop_manage.passenger_done);
	}

	[Theory]
	[InlineData("level7", 7, 1)]
	[InlineData("bonus", 0, 0)]
	public void NextLevelSavesNumberInItsNameAndLoadsIt(string name, int saved, int buslock)
	{
		var next = Add<Next_level>();
		next.Next_level_name = name;
		Engine.Frame();
		Click(next);
		// The default of -1 tells an unset key apart from a stored 0. level7 stores 7 and buslock
		// 1, while bonus, with no number in its name, stores 0 for both.
		Assert.Equal(saved, PlayerPrefs.GetInt("savedlevel", -1));
		Assert.Equal(buslock, PlayerPrefs.GetInt("buslock", -1));
		Assert.Equal(name, Application.loadedLevelName);
	}
}
