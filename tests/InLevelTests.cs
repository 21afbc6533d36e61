/*
 * xUnit tests that play parts of level 1 and of small scenes registered at index 5. They check the
 * fail and pause flows, traffic, the follow camera and the timed objects. Each scene is built in
 * code, driven with Host frames, touches, hits and keys, and checked through panel states,
 * Time.timeScale and saved values. Between steps in one test, the level is started again, so each
 * step begins from a fresh scene.
 */
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class InLevelTests : Play
{
	/// <summary>Sets a private serialized field, as a scene file does.</summary>
	static void Set(object script, string field, object value)
	{
		// GetField returns null when no private instance field has that name, so a misspelt name
		// ends in a NullReferenceException.
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
	}

	[Fact]
	public void MissionFailsAfterFiveMinutesAtTheFifthDamageOrInWater()
	{
		Start(2);
		var taxi = TaxiMovements.GuiInstance;
		// 299 one-second frames stay short of the five minutes, and the 300th reaches them.
		Host.Frame(1, 299);
		Assert.False(taxi.missionFailPanel.activeSelf);
		Host.Frame(1);
		Assert.True(taxi.missionFailPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Start(2);
		taxi = TaxiMovements.GuiInstance;
		// With the level controller disabled and missionComplete set, the same 300 s pass without
		// a failure.
		Find<levelController>().enabled = false;
		TaxiMovements.missionComplete = true;
		Host.Frame(1, 300);
		Assert.False(taxi.missionFailPanel.activeSelf);

		Start(2);
		taxi = TaxiMovements.GuiInstance;
		var car = Scenes.Trigger("Car", "HealthFactor", 0);
		var kerb = Scenes.Trigger("Kerb", "Untagged", 0);
		// A hit with an untagged object costs nothing, while each hit with a HealthFactor car
		// costs 0.2 of the bar: 1 − 4 × 0.2 = 0.2, and the fifth hit fails the mission.
		Host.Hit(taxi.gameObject, kerb);
		for (int i = 0; i < 4; i++)
			Host.Hit(taxi.gameObject, car);
		Assert.Equal(0.2f, taxi.GetComponent<Health>().HealthBar.fillAmount, 4);
		Assert.False(taxi.missionFailPanel.activeSelf);
		Host.Hit(taxi.gameObject, car);
		Assert.True(taxi.missionFailPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Start(2);
		taxi = TaxiMovements.GuiInstance;
		// Touching water fails the mission at once, with no frame run.
		Scenes.Drive(Scenes.Trigger("Lake", "water", 20));
		Assert.True(taxi.missionFailPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseMenuPausesResumesLeavesAndSwapsControlsAndSound()
	{
		Start(2);
		var pause = Find<PausePannel>();
		Assert.False(pause.fwd_Button.activeSelf);
		pause.OnPause();
		Assert.Equal(1, Count("Interstitial ad shown"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.PauseMenu.activeSelf);
		pause.OnResume();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.PauseMenu.activeSelf);
		// Escape is held for just one frame and then released, and that frame alone reopens the
		// pause menu.
		Host.Hold(KeyCode.Escape, true);
		Host.Frame(0.1f);
		Host.Hold(KeyCode.Escape, false);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.PauseMenu.activeSelf);

		pause.onRvs();
		Assert.False(PausePannel.forward);
		Assert.Equal(new[] { false, true, true, false }, new[] { pause.rvs_Button.activeSelf, pause.brake.activeSelf, pause.fwd_Button.activeSelf, pause.gas.activeSelf });
		pause.onfwd();
		Assert.True(PausePannel.forward);
		Assert.Equal(new[] { true, false, false, true }, new[] { pause.rvs_Button.activeSelf, pause.brake.activeSelf, pause.fwd_Button.activeSelf, pause.gas.activeSelf });

		pause.soundOffOverOn();
		Assert.True(AudioListener.pause);
		Assert.True(pause.soundOff.activeSelf);
		Assert.False(pause.soundOn.activeSelf);
		pause.soundOnOverOff();
		Assert.False(AudioListener.pause);
		Assert.True(pause.soundOn.activeSelf);
		Assert.False(pause.soundOff.activeSelf);

		// Reverse is chosen before the replay so that forward reading true after the reload shows
		// the static flag was set again.
		pause.onRvs();
		Assert.Equal(2, SceneAfter(pause.onReplay));
		Assert.Equal(1, Time.timeScale);
		// A zero-second frame lets the new scene's scripts wake and start without moving time on.
		Host.Frame(0);
		Assert.True(PausePannel.forward);
		Assert.Equal(0, SceneAfter(pause.onHome));
	}

	[Fact]
	public void TrafficPackShowsForThePlayerAndCarsHoldWhileTouched()
	{
		GameObject player = null, pack = null, entry = null, car = null, barrier = null, wrongWay = null;
		Host.Scene(5, "Traffic", () =>
		{
			player = Scenes.Trigger("Bus", "Player", 0);
			pack = Scenes.Panel("VehiclePack", false);
			entry = Scenes.Trigger("TrafficEntry", "Untagged", 0);
			entry.AddComponent<TransportMananger>().vehiclePack = pack;
			car = Scenes.Trigger("Car", "Untagged", 10);
			car.AddComponent<Rigidbody>();
			car.AddComponent<VehicleLife>();
			barrier = Scenes.Trigger("Barrier", "HealthFactor", 10);
			wrongWay = Scenes.Trigger("WrongWay", "WrongWay", 10);
		});
		Start(5);
		// The barrier touching the entry leaves the pack hidden; only the player's touch shows it.
		Host.Touch(barrier, entry);
		Assert.False(pack.activeSelf);
		Host.Touch(player, entry);
		Assert.True(pack.activeSelf);

		var body = car.GetComponent<Rigidbody>();
		Host.Touch(car, player);
		Host.Frame(0.1f);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		Host.Leave(car, player);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Host.Touch(car, barrier);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		Host.Leave(car, barrier);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Host.Touch(car, player);
		// The player is moved 60 units away while still touching, and one frame later the car is
		// free again.
		player.transform.position = new Vector3(0, 0, 60);
		Host.Frame(0.1f);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);

		// The car touching a WrongWay object is gone after one frame, so the implicit bool reads
		// false.
		Host.Touch(car, wrongWay);
		Host.Frame(0.1f);
		Assert.False(car);
	}

	[Fact]
	public void FollowCameraEndsBehindItsTargetAndEasesToItsHeight()
	{
		Transform target = null;
		SmoothFollow follow = null, spare = null;
		Host.Scene(5, "Camera", () =>
		{
			target = new GameObject("Bus").transform;
			target.position = new Vector3(0, 2, 0);
			// A yaw of 90° points the target along +x, so ten units behind it is x = −10, z = 0.
			target.rotation = Quaternion.Euler(0, 90, 0);
			follow = new GameObject("Camera").AddComponent<SmoothFollow>();
			Set(follow, "target", target);
			// Damping times 0.1 s is 10, and Lerp clamps it to 1, so the yaw reaches 90° in one
			// frame; height damping 1 gives Lerp(0, 7, 0.1) = 0.7 there.
			Set(follow, "rotationDamping", 100f);
			Set(follow, "heightDamping", 1f);
			// The spare camera has no target, so it must stay where it was put.
			spare = new GameObject("SpareCamera").AddComponent<SmoothFollow>();
			spare.transform.position = new Vector3(3, 3, 3);
		});
		Host.Load(5);
		Host.Frame(0.1f);
		Assert.Equal(-10, follow.transform.position.x, 3);
		Assert.Equal(0, follow.transform.position.z, 3);
		Assert.Equal(0.7f, follow.transform.position.y, 3);
		Assert.Equal(90, follow.transform.eulerAngles.y, 3);
		Host.Frame(0.1f, 100);
		Assert.Equal(7, follow.transform.position.y, 3);
		Assert.Equal(new Vector3(3, 3, 3), spare.transform.position);
	}

	[Fact]
	public void TimedObjectsActAfterTheirDelays()
	{
		GameObject shown = null, hidden = null, doomed = null, wreck = null, wheel = null, scrap = null, bolt = null;
		int builds = 0;
		Host.Scene(5, "Timed", () =>
		{
			builds++;
			shown = Scenes.Panel("Shown", false);
			hidden = Scenes.Panel("Hidden", true);
			doomed = new GameObject("Doomed");
			new GameObject("Activator").AddComponent<TimedObjectActivator>().entries.entries = new[]
			{
				new TimedObjectActivator.Entry { target = shown, action = TimedObjectActivator.Action.Activate, delay = 1 },
				new TimedObjectActivator.Entry { target = hidden, action = TimedObjectActivator.Action.Deactivate, delay = 1 },
				new TimedObjectActivator.Entry { target = doomed, action = TimedObjectActivator.Action.Destroy, delay = 2 },
				new TimedObjectActivator.Entry { action = TimedObjectActivator.Action.ReloadLevel, delay = 3 },
			};
			wreck = new GameObject("Wreck");
			wheel = new GameObject("Wheel");
			wheel.transform.parent = wreck.transform;
			Set(wreck.AddComponent<TimedObjectDestructor>(), "m_DetachChildren", true);
			scrap = new GameObject("Scrap");
			bolt = new GameObject("Bolt");
			bolt.transform.parent = scrap.transform;
			scrap.AddComponent<TimedObjectDestructor>();
		});
		Start(5);
		// At 0.5 s no delay has run out; at 1 s the activate and deactivate entries and both
		// destructors have acted.
		Host.Frame(0.5f);
		Assert.Equal(new[] { false, true, true, true }, new bool[] { shown.activeSelf, hidden.activeSelf, wreck, scrap });
		Host.Frame(0.5f);
		Assert.Equal(new[] { true, false, false, true, false, false, true }, new bool[] { shown.activeSelf, hidden.activeSelf, wreck, wheel, scrap, bolt, doomed });
		// The detached wheel outlives its wreck, while the bolt still attached to the scrap goes
		// with it.
		Assert.Null(wheel.transform.parent);
		Host.Frame(1);
		Assert.False(doomed);
		Assert.Equal(1, builds);
		// The reload entry at 3 s rebuilds the scene, so the builder has run twice.
		Host.Frame(1);
		Assert.Equal(2, builds);
	}
}
