/*
 * Checks the effects scripts and the ad request builder. Each test fills the script's fields, runs
 * frames or clicks, and reads back what the engine recorded: lights, played clips, GUI draws, or
 * the request passed to the native side.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using UnitySampleAssets.Vehicles.Car;
using Xunit;

public class EffectsTests : GameTest
{
	[Fact]
	public void PoliceLightsFollowTwelveStepCycleWithSirenOn()
	{
		var police = Add<PoliceLights>();
		var siren = police.gameObject.AddComponent<AudioSource>();
		siren.enabled = false;
		police.RedLights = new[] { Add<Light>() };
		police.BlueLights = new[] { Add<Light>() };
		// Each frame is passed 0.05. A letter gives the light on at that step: R for red, B for
		// blue, a dot for neither. The thirteenth letter shows the cycle starting again after
		// twelve steps.
		foreach (char step in "R.R.B.B.....R")
		{
			Engine.Frame(0.05f);
			Assert.Equal(step == 'R', police.RedLights[0].enabled);
			Assert.Equal(step == 'B', police.BlueLights[0].enabled);
		}
		Assert.True(siren.enabled);
	}

	[Fact]
	public void HornPlaysClipOnceEachClick()
	{
		var horn = Add<hornplay>();
		var source = (horn.hornobject = Obj("horn")).AddComponent<AudioSource>();
		horn.sound = new AudioClip();
		Click(horn);
		Click(horn);
		Assert.Equal(new[] { horn.sound, horn.sound }, source.played);
	}

	[Theory]
	[InlineData(25, -60)]
	[InlineData(150, 120)]
	public void SpeedDialTurnsNeedleBySpeedAboutItsCentre(float speed, float angle)
	{
		var dial = Add<VehicleGUI>();
		var car = dial.gameObject.AddComponent<CarUserControl>().GetComponent<CarController>();
		car.topSpeed = 200;
		car.acceleration = speed;
		dial.dialTex = new Texture2D(64, 64);
		dial.needleTex = new Texture2D(120, 20);
		// The data fit a linear dial: 25 out of topSpeed 100 gives -120 + 0.25 × 240 = -60, and
		// 150, past the top, stays at topSpeedAngle 120.
		dial.topSpeed = 100;
		dial.stopAngle = -120;
		dial.topSpeedAngle = 120;
		Engine.Frame(1);
		// The 280-square dial is centred on (780, 500). The needle rect starts at that centre and
		// sits 10 above it, half its height of 20.
		Assert.Equal(new Rect(640, 360, 280, 280), GUI.drawn[0].position);
		Assert.Equal(new Rect(780, 490, 120, 20), GUI.drawn[1].position);
		// Atan2 of the first column gives the needle's angle. The x row maps (780, 500) to 780, so
		// the rotation pivots on the dial centre, and GUI.matrix must be restored afterwards.
		Matrix4x4 m = GUI.drawn[1].matrix;
		Assert.Equal(angle, Math.Atan2(m[1, 0], m[0, 0]) * Mathf.Rad2Deg, 3);
		Assert.Equal(780, m[0, 0] * 780 + m[0, 1] * 500 + m[0, 3], 3);
		Assert.Equal(Matrix4x4.identity, GUI.matrix);
	}

	[Fact]
	public void TyreSpinsAndTestingScriptFreezesEveryBody()
	{
		var tyre = Add<tyremove>().transform;
		var root = Add<TestingScript>().gameObject;
		var bodies = new[] { root.AddComponent<Rigidbody>(), Obj("child", root).AddComponent<Rigidbody>(), Obj("leaf", Obj("mid", root)).AddComponent<Rigidbody>() };
		Engine.Frames(3);
		Assert.Equal(300, tyre.eulerAngles.x, 2);
		Assert.All(bodies, b => Assert.True(b.isKinematic));
	}

	[Fact]
	public void AdRequestCarriesEverySetFieldToNativeSide()
	{
		// The value BuildAdRequest returns indexes Externs.requests, where the test reads what
		// reached the native side.
		var full = Externs.requests[Utils.BuildAdRequest(new AdRequest
		{
			Keywords = new List<string> { "bus", "race" },
			TestDevices = new List<string> { "device1" },
			Birthday = new DateTime(1990, 4, 12, 18, 30, 0),
			Gender = Gender.Female,
			TagForChildDirectedTreatment = false,
			Extras = new Dictionary<string, string> { { "color", "blue" } },
		})];
		Assert.Equal(new[] { "bus", "race" }, full.keywords);
		Assert.Equal(new[] { "device1" }, full.testDevices);
		// The birthday arrives as year, month and day without the time, and Female arrives as 2.
		Assert.Equal(new[] { 1990, 4, 12 }, full.birthday);
		Assert.Equal(2, full.gender);
		Assert.False(full.childDirected);
		Assert.Equal("blue", full.extras["color"]);
		Assert.Equal("unity-3.0.3", full.requestAgent);
		var bare = Externs.requests[Utils.BuildAdRequest(new AdRequest())];
		Assert.True(bare.birthday == null && bare.gender == null && bare.childDirected == null && bare.keywords.Count + bare.extras.Count == 0);
		Assert.Equal("unity-3.0.3", bare.requestAgent);
	}
}
