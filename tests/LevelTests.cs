/*
 * Plays the level scene (index 2) through a whole ride: waiting passengers board at the pick
 * point, the route arrow follows the route, the drop-off counts up the fare, and the mission
 * completes. Each test starts from the fresh state Play sets up. It moves the bus with
 * Scenes.Drive and Host.Touch or Host.Leave and advances time with Host.Frame. It then checks
 * panels, Animator states, statics such as TaxiMovements.moveTaxi, saved PlayerPrefs and lines
 * printed to the log. The timing assertions depend on exact frame lengths, so changing a delay in
 * the game shifts them.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void PickupHoldsTheBusWhilePassengersBoardAndOkReleasesItFiveSecondsLater()
	{
		Start(2);
		var taxi = TaxiMovements.GuiInstance;
		var bus = taxi.gameObject;
		var waiting = Find<Crowds>();
		var boarding = Find<MoveAround>();
		var walker = Find<CrowdSimpleMoving>();
		// Before any frame has run, the idle and waiting crowds hold CrowedState 0 and the walker
		// holds 1.
		Assert.Equal(0, Find<CrowedIdel>().GetComponent<Animator>().GetInteger("CrowedState"));
		Assert.Equal(0, waiting.anim.GetInteger("CrowedState"));
		Assert.Equal(1, walker.GetComponent<Animator>().GetInteger("CrowedState"));
		// Seven one-second frames are enough for the boarding figure to settle at its set position
		// and for the walker to reach targt and drop to state 0.
		Host.Frame(1, 7);
		Assert.Equal(new Vector3(6, 0, 52), boarding.transform.position);
		Assert.Equal(walker.targt.position, walker.transform.position);
		Assert.Equal(0, walker.GetComponent<Animator>().GetInteger("CrowedState"));

		// Reaching the pick point stops the taxi, opens the pick panel, health bar and passenger
		// stop point, and starts the waiting crowd moving.
		Scenes.Drive(taxi.pickPoint);
		Assert.False(TaxiMovements.moveTaxi);
		Assert.True(taxi.pickPanel.activeSelf);
		Assert.True(taxi.healthBar.activeSelf);
		Assert.True(taxi.passengerStopPoint.activeSelf);
		Assert.True(waiting.walk);
		Assert.Equal(1, waiting.anim.GetInteger("CrowedState"));
		// The distance is taken before the next frame so the assertion after it can show the crowd
		// closing in on the bus while the bus's position is frozen.
		float away = Vector3.Distance(waiting.transform.position, bus.transform.position);
		Host.Frame(1);
		Assert.Equal(RigidbodyConstraints.FreezePosition, bus.GetComponent<Rigidbody>().constraints);
		Assert.True(Vector3.Distance(waiting.transform.position, bus.transform.position) < away);
		// After five more seconds the door is open, the boarding figure stands at its second
		// position with load set, and touching the bus hides the crowd.
		Host.Frame(1, 5);
		Assert.True(boarding.door.activeSelf);
		Assert.Equal(boarding.positions[1].position, boarding.transform.position);
		Assert.True(boarding.characterToMove.GetBool("load"));
		Host.Touch(bus, waiting.gameObject);
		Assert.False(waiting.gameObject.activeSelf);

		// After OK the taxi stays held for four seconds and moves again on the fifth; its
		// Rigidbody constraints clear one frame later, not in the same frame.
		taxi.onPressOK();
		Assert.False(taxi.pickPanel.activeSelf);
		Host.Frame(1, 4);
		Assert.False(TaxiMovements.moveTaxi);
		Host.Frame(1);
		Assert.True(TaxiMovements.moveTaxi);
		Host.Frame(1);
		Assert.Equal(RigidbodyConstraints.None, bus.GetComponent<Rigidbody>().constraints);
	}

	[Fact]
	public void RouteArrowFollowsItsWaypointsUntilTheStopAimsItAtTheDestination()
	{
		Start(2);
		var taxi = TaxiMovements.GuiInstance;
		var arrow = Find<DirectionalArrow>();
		// At (40,0,50) the arrow faces yaw 270 while it is still on waypoint 0.
		arrow.transform.position = new Vector3(40, 0, 50);
		Host.Frame(0.1f);
		Assert.Equal(0, arrow.index);
		Assert.Equal(270, arrow.transform.eulerAngles.y, 3);
		arrow.transform.position = new Vector3(30, 0, 50);
		// While the park panel is open the waypoint index does not advance; it moves to 1 within
		// two frames after the panel closes.
		taxi.parkPanel.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(0, arrow.index);
		taxi.parkPanel.SetActive(false);
		Host.Frame(0.1f, 2);
		Assert.Equal(1, arrow.index);
		// Passing (0,0,150) and then (0,0,250) advances the arrow to waypoint 2.
		arrow.transform.position = new Vector3(0, 0, 150);
		Host.Frame(0.1f);
		arrow.transform.position = new Vector3(0, 0, 250);
		Host.Frame(0.1f, 2);
		Assert.Equal(2, arrow.index);

		Scenes.Drive(taxi.pickPoint);
		var stop = taxi.passengerStopPoint;
		// Driving into the stop twice logs "Ride is At Stop" only once, disables the route arrow
		// and leaves the stop with no children.
		Scenes.Drive(stop);
		Scenes.Drive(stop);
		Assert.Equal(1, Count("Ride is At Stop"));
		Assert.False(arrow.enabled);
		// With the arrow disabled, its yaw from (100,0,150) is 315.
		arrow.transform.position = new Vector3(100, 0, 150);
		Host.Frame(0.1f);
		Assert.Equal(315, arrow.transform.eulerAngles.y, 3);
		Assert.Equal(0, stop.transform.childCount);

		// Touching DirectionForFinal sets desti, and the object is destroyed between 0.9 and 1.1
		// seconds later; a destroyed Unity object converts to false.
		var final = Find<DirectionForFinal>();
		Host.Touch(taxi.gameObject, final.gameObject);
		Assert.True(final.desti);
		Host.Frame(0.9f);
		Assert.True(final);
		Host.Frame(0.2f);
		Assert.False(final);
	}

	[Fact]
	public void DropOffSendsOnePassengerOffAndCountsTheFareWithOneCoinSound()
	{
		Start(2);
		var taxi = TaxiMovements.GuiInstance;
		var fare = Find<reward>();
		Host.Frame(0.1f, 15);
		Scenes.Drive(taxi.pickPoint);
		Scenes.Drive(taxi.passengerStopPoint);
		Assert.True(taxi.parkPanel.activeSelf);
		Assert.True(taxi.dropPoint.activeSelf);
		Assert.False(TaxiMovements.moveTaxi);

		// The fare counts up to $2 after two 0.02-second frames and to $50 after thirty more, with
		// the coin sound logged once over the whole count; the dollars image hides within the
		// following second.
		Host.Frame(0.02f, 2);
		Assert.Equal("$2", fare.RewardMoneyText.text);
		Assert.Equal("+$2", fare.rewadMoneytext2.text);
		Assert.True(fare.dollarsImage.activeSelf);
		Host.Frame(0.02f, 30);
		Assert.Equal("$50", fare.RewardMoneyText.text);
		Assert.Equal(1, Count("[sound] CoinSound"));
		Assert.True(fare.dollarsImage.activeSelf);
		Host.Frame(1);
		Assert.False(fare.dollarsImage.activeSelf);

		// The dropped passenger holds CrowedState 1 and reaches DestinationMen within six seconds,
		// by which time the first public prefab is hidden.
		var passenger = GameObject.FindGameObjectWithTag("Passenger");
		Assert.Equal(1, passenger.GetComponent<Animator>().GetInteger("CrowedState"));
		Host.Frame(1, 6);
		Assert.Equal(taxi.DestinationMen.position, passenger.transform.position);
		Assert.False(taxi.publicPrefab[0].activeSelf);
	}

	[Fact]
	public void StoppingInsideDropPointAndLevelTriggerCompletesTheMissionOnce()
	{
		Start(2);
		var taxi = TaxiMovements.GuiInstance;
		var bus = taxi.gameObject;
		var level = Find<levelController>();
		var levelTrigger = GameObject.FindGameObjectWithTag("LevelTrigger");
		Scenes.Drive(taxi.pickPoint);
		Scenes.Drive(taxi.passengerStopPoint);
		// Thirty 0.02-second frames finish the fare count before the drop-off.
		Host.Frame(0.02f, 30);

		Scenes.Drive(taxi.dropPoint);
		// Standing in the drop point alone does not complete the mission. Touching the trigger at
		// velocity 0.3 does not either, nor does leaving the drop point. Touching the drop point
		// again completes it within two frames.
		Host.Frame(0.1f);
		Assert.False(TaxiMovements.missionComplete);
		Host.Touch(bus, levelTrigger);
		bus.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0.3f);
		Host.Frame(0.1f);
		Assert.False(TaxiMovements.missionComplete);
		bus.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0.2f);
		Host.Leave(bus, taxi.dropPoint);
		Host.Frame(0.1f);
		Assert.False(TaxiMovements.missionComplete);

		Host.Touch(bus, taxi.dropPoint);
		Host.Frame(0.1f, 2);
		Assert.True(TaxiMovements.missionComplete);
		// Completion saves 100 Coins, 50 Amount and Level01 = 1, shows the panel and one
		// interstitial, and pauses time with timeScale 0.
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(50, PlayerPrefs.GetInt("Amount"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level01"));
		Assert.True(level.MissionCompletePannel.activeSelf);
		Assert.Equal(1, Count("Interstitial ad shown"));
		Assert.Equal(0, Time.timeScale);

		// Both rate-us answers close the panel; only Yes opens a store details URL.
		level.onRateUsYes();
		Assert.False(level.rateUsPannel.activeSelf);
		Assert.Contains("details?id=", Host.LastUrl);
		level.rateUsPannel.SetActive(true);
		level.onLater();
		Assert.False(level.rateUsPannel.activeSelf);

		// Scene 3 is registered as a level so onNext has a scene to load and the second mission
		// can run; finishing it raises Amount from 50 to 100.
		Host.Scene(3, "scene2", Scenes.Level);
		Assert.Equal(3, SceneAfter(level.onNext));
		Host.Frame(0);
		taxi = TaxiMovements.GuiInstance;
		Scenes.Drive(taxi.pickPoint);
		Scenes.Drive(taxi.passengerStopPoint);
		Host.Frame(0.02f, 30);
		Scenes.Drive(taxi.dropPoint);
		Scenes.Drive(GameObject.FindGameObjectWithTag("LevelTrigger"));
		Host.Frame(0.1f);
		Assert.Equal(100, PlayerPrefs.GetInt("Amount"));

		level = Find<levelController>();
		// Replay reloads scene 3 and resets reward.DollarsCount; three interstitials have been
		// shown by then, and the menu button loads scene 1.
		Assert.Equal(3, SceneAfter(level.onReplay));
		Assert.Equal(0, reward.DollarsCount);
		Assert.Equal(3, Count("Interstitial ad shown"));
		Assert.Equal(1, SceneAfter(level.OnMenu));
	}
}
