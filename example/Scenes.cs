/*
 * Builds in code the three scenes of one play, scene by scene: each builder creates GameObjects,
 * adds the game's scripts and fills their public fields as a scene file would. Register hands the
 * builders to Host under build indices 0 to 2. Host.Load clears all objects before a builder runs,
 * which is why each builder adds its own ad controller. Drive is the one way the example moves the
 * bus: it moves the bus onto a trigger and reports the touch to both objects.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes one play needs, built in code with the objects and wiring that a scene file would give
/// the scripts (the host's part; engine scene files are not written).
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Index 2 is registered under the name "scene1"; both Host.Load and Application.LoadLevel go
	/// by the index.
	/// </summary>
	public static void Register()
	{
		Host.Scene(0, "MainMenu", MainMenu);
		Host.Scene(1, "LevelSelection", LevelSelection);
		Host.Scene(2, "scene1", Level);
	}

	static void MainMenu()
	{
		Ads();
		// BusSelection is added to the menu's own object, so both scripts live and die together.
		var menu = new GameObject("MainMenu").AddComponent<mainMenue>();
		menu.mainMenuPannel = Panel("MainMenuPanel", true);
		menu.BusselectionPannel = Panel("BusSelectionPanel", false);
		menu.quitPannel = Panel("QuitPanel", false);
		menu.loadingPannel = Panel("LoadingPanel", false);
		var garage = menu.gameObject.AddComponent<BusSelection>();
		// The four arrays and busPrices are parallel, indexed by bus: bus 0 costs 0 and bus 1
		// costs 100.
		garage.BusesSelection = new[] { Panel("Bus0", true), Panel("Bus1", true) };
		garage.busImages = new[] { Ui<Image>("Bus0Image"), Ui<Image>("Bus1Image") };
		garage.busButtons = new[] { Ui<Button>("Bus0Button"), Ui<Button>("Bus1Button") };
		garage.buyBusButtons = new[] { Ui<Button>("BuyBus0Button"), Ui<Button>("BuyBus1Button") };
		garage.busPrices = new[] { 0, 100 };
	}

	static void LevelSelection()
	{
		Ads();
		var select = new GameObject("LevelSelection").AddComponent<levelSelection>();
		select.loadingPannel = Panel("LoadingPanel", false);
		select.level2Locked = Panel("Level2Locked", true);
		select.level3Locked = Panel("Level3Locked", true);
		select.level4Locked = Panel("Level4Locked", true);
		select.level5Locked = Panel("Level5Locked", true);
		select.level6Locked = Panel("Level6Locked", true);
		var bar = new GameObject("LoadingBar").AddComponent<loadingbar>();
		bar.loadingBar = Ui<Image>("LoadingBarImage");
		// An Image starts full (fillAmount 1), so the bar is emptied here before the loading
		// script fills it.
		bar.loadingBar.fillAmount = 0;
	}

	/// <summary>
	/// Level 1 along the z axis: the pick point at 50, the passenger stop at 150, the drop point and
	/// level trigger at 250.
	/// </summary>
	public static void Level()
	{
		Ads();
		// The bus is a trigger too, since Host reports a touch only when both objects have an
		// enabled collider and are active.
		var bus = Trigger("Bus", "Player", 0);
		bus.AddComponent<Rigidbody>();
		var taxi = bus.AddComponent<TaxiMovements>();
		var health = bus.AddComponent<Health>();
		// One fail panel is shared by TaxiMovements, Health, GameTimer and PausePannel, so any of
		// them can show it.
		taxi.missionFailPanel = health.missionFailPanel = Panel("MissionFailedPanel", false);
		health.HealthBar = Ui<Image>("HealthBar");
		taxi.healthBar = health.HealthBar.gameObject;
		taxi.pickPanel = Panel("PickPanel", false);
		taxi.parkPanel = Panel("ParkPanel", false);

		taxi.pickPoint = Trigger("PickPoint", "PickPoint", 50);
		// The waiting passenger stands at x 8 beside the pick point at z 50 and is given the bus
		// as the target it walks toward.
		var waiting = Trigger("WaitingPassenger", "Untagged", 50, 8).AddComponent<Crowds>();
		waiting.gameObject.AddComponent<Animator>();
		waiting.target = bus.transform;
		waiting.speed = 2;
		taxi.pickPoint.AddComponent<BusPick>().crowd = new[] { waiting };
		var boarding = new GameObject("BoardingPassenger").AddComponent<MoveAround>();
		boarding.transform.position = new Vector3(6, 0, 52);
		boarding.positions = new[] { Point("BusFront", 4, 0, 52), Point("BusDoor", 2, 0, 50) };
		boarding.gameIndex = 2;
		boarding.door = Panel("OpenDoor", false);
		boarding.characterToMove = boarding.gameObject.AddComponent<Animator>();
		var walker = new GameObject("Pedestrian").AddComponent<CrowdSimpleMoving>();
		walker.gameObject.AddComponent<Animator>();
		walker.transform.position = new Vector3(10, 0, 40);
		walker.targt = Point("Shop", 10, 0, 44);
		walker.speed = 1;
		new GameObject("IdlePassenger").AddComponent<Animator>().gameObject.AddComponent<CrowedIdel>();

		var stop = Trigger("PassengerStop", "passengerStop", 150);
		new GameObject("StopSign").transform.parent = stop.transform;
		// The stop starts inactive, and its StopSign child is inactive with it through
		// activeInHierarchy; until a script activates it, a touch with it is ignored by Host.
		stop.SetActive(false);
		taxi.passengerStopPoint = stop;
		taxi.dropPoint = Trigger("DropPoint", "DropPoint", 250);
		Trigger("LevelTrigger", "LevelTrigger", 250);
		Trigger("FinalDirection", "Untagged", 240).AddComponent<DirectionForFinal>();
		var arrow = new GameObject("RouteArrow").AddComponent<DirectionalArrow>();
		arrow.positions = new[] { taxi.pickPoint.transform, stop.transform, taxi.dropPoint.transform };
		var stops = stop.AddComponent<BusStops>();
		stops.arrow = arrow.gameObject;
		stops.FinalDes = taxi.dropPoint;
		var passenger = new GameObject("Passenger") { tag = "Passenger" };
		passenger.AddComponent<Animator>();
		// Instantiate copies activeSelf, so copies of this inactive passenger also start inactive.
		passenger.SetActive(false);
		taxi.publicPrefab = new[] { passenger };
		taxi.instentiatePosition = Point("BusExit", 2, 0, 150);
		// The exit point at x 2 and the shelter at x 8 both lie beside the stop at z 150.
		taxi.DestinationMen = Point("Shelter", 8, 0, 150);

		var failPanel = taxi.missionFailPanel;
		new GameObject("GameTimer").AddComponent<GameTimer>().MissionFailedPannel = failPanel;
		var pause = new GameObject("PausePanel").AddComponent<PausePannel>();
		pause.PauseMenu = Panel("PauseMenu", false);
		pause.MissionFailedPannel = failPanel;
		pause.fwd_Button = Panel("ForwardButton", true);
		pause.rvs_Button = Panel("ReverseButton", true);
		pause.gas = Panel("Gas", true);
		pause.brake = Panel("Brake", false);
		pause.soundOn = Panel("SoundOnButton", true);
		pause.soundOff = Panel("SoundOffButton", false);
		var level = new GameObject("LevelController").AddComponent<levelController>();
		level.MissionCompletePannel = Panel("MissionCompletePanel", false);
		level.rateUsPannel = Panel("RateUsPanel", true);
		var fare = new GameObject("Fare").AddComponent<reward>();
		fare.RewardMoneyText = Ui<Text>("FareText");
		fare.rewadMoneytext2 = Ui<Text>("FarePlusText");
		fare.dollarsImage = Panel("DollarsImage", false);
		fare.coinSound = new GameObject("CoinSound").AddComponent<AudioSource>();
	}

	/// <summary>A drive: moves the bus onto the object and reports the touch.</summary>
	public static void Drive(GameObject to)
	{
		// The move comes before the touch so that scripts reading the bus position on touch see it
		// at the target.
		var bus = TaxiMovements.GuiInstance.gameObject;
		bus.transform.position = to.transform.position;
		Host.Touch(bus, to);
	}

	static void Ads()
	{
		// The unit id is set before the first frame, so it is already in place when the
		// controller's Start creates the ad.
		new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>().interstitialAdUnitId = "interstitial-unit";
	}

	public static GameObject Panel(string name, bool shown)
	{
		var panel = new GameObject(name);
		// A panel has only its Transform, with no collider, so touches with it are never reported.
		panel.SetActive(shown);
		return panel;
	}

	/// <summary>
	/// Each widget gets its own object, so hiding one widget's object hides no other.
	/// </summary>
	static T Ui<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static Transform Point(string name, float x, float y, float z)
	{
		var point = new GameObject(name).transform;
		point.position = new Vector3(x, y, z);
		return point;
	}

	public static GameObject Trigger(string name, string tag, float z, float x = 0)
	{
		// The tag is set before anything can look the object up by tag, and the BoxCollider is
		// what lets Host report its touches.
		var trigger = new GameObject(name) { tag = tag };
		trigger.AddComponent<BoxCollider>();
		trigger.transform.position = new Vector3(x, 0, z);
		return trigger;
	}
}
