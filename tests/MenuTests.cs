/*
 * Drives the menu scenes. It covers the main menu's loading delay, panels, links and scene
 * buttons; the garage's bus selection and purchase; the level-selection locks and scene indices;
 * the loading bar's fill rate; and when an interstitial ad is ready. Any scene a button loads is
 * registered with Host.Scene first, and SceneAfter reads back the scene change by clicking and
 * running one frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuWaitsOutLoadingOpensPanelsLoadsScenesAndQuits()
	{
		Start(0);
		var menu = Find<mainMenue>();
		// The loading panel stays up through five one-second frames and hides on the sixth.
		Host.Frame(1, 5);
		Assert.True(menu.loadingPannel.activeSelf);
		Host.Frame(1);
		Assert.False(menu.loadingPannel.activeSelf);

		menu.OnBusSelection();
		Assert.True(menu.BusselectionPannel.activeSelf);
		Assert.False(menu.mainMenuPannel.activeSelf);
		menu.BusPannelToMenu();
		Assert.False(menu.BusselectionPannel.activeSelf);
		Assert.True(menu.mainMenuPannel.activeSelf);

		// Quit shows one interstitial and opens the quit panel; No closes it without quitting, and
		// Yes quits.
		menu.OnQuit();
		Assert.Equal(1, Count("Interstitial ad shown"));
		Assert.True(menu.quitPannel.activeSelf);
		menu.OnNo();
		Assert.False(menu.quitPannel.activeSelf);
		Assert.False(Host.QuitCalled);
		menu.OnYes();
		Assert.True(Host.QuitCalled);

		menu.OnRateUs();
		Assert.Contains("details?id=", Host.LastUrl);
		menu.OnMoreGames();
		Assert.Contains("developer?id=", Host.LastUrl);

		// Career and garage both load scene 1, and free ride loads the registered scene 13.
		Host.Scene(13, "FreeRide", () => { });
		Assert.Equal(1, SceneAfter(menu.OnCarrer));
		Assert.Equal(1, SceneAfter(menu.OnGarage));
		Assert.Equal(13, SceneAfter(menu.OnFreeRide));
	}

	[Fact]
	public void GarageShowsTheSavedBusAndBuysOnlyWithEnoughCoins()
	{
		// A saved bus of 1 shows only the second bus and its image.
		PlayerPrefs.SetInt("bus", 1);
		Start(0);
		var garage = BusSelection.GuiInstance;
		Assert.Equal(new[] { false, true }, garage.BusesSelection.Select(b => b.activeSelf));
		Assert.Equal(new[] { false, true }, garage.busImages.Select(i => i.enabled));

		garage.SelectBuses(0);
		Assert.Equal(0, PlayerPrefs.GetInt("bus"));
		Assert.Equal(new[] { true, false }, garage.BusesSelection.Select(b => b.activeSelf));
		Assert.True(garage.busButtons[0].interactable);
		Assert.False(garage.buyBusButtons[0].gameObject.activeSelf);

		// With 99 coins, buying bus 1 changes nothing. With 150 coins it costs 100, leaving 50,
		// enables its button and hides its buy button.
		PlayerPrefs.SetInt("Coins", 99);
		garage.BuyBus(1);
		Assert.Equal(99, PlayerPrefs.GetInt("Coins"));
		Assert.False(garage.busButtons[1].interactable);
		Assert.True(garage.buyBusButtons[1].gameObject.activeSelf);

		PlayerPrefs.SetInt("Coins", 150);
		garage.BuyBus(1);
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.True(garage.busButtons[1].interactable);
		Assert.False(garage.buyBusButtons[1].gameObject.activeSelf);
	}

	[Fact]
	public void LevelSelectionShowsLocksFromSavedLevelsAndLoadsTheirScenes()
	{
		// The lock flags cover levels 2 to 6, and each unlocks when the previous level's key is
		// saved, so Level01 and Level03 open levels 2 and 4; the locks refresh within a frame
		// after more keys are saved.
		PlayerPrefs.SetInt("Level01", 1);
		PlayerPrefs.SetInt("Level03", 1);
		Start(1);
		var select = Find<levelSelection>();
		var locks = new[] { select.level2Locked, select.level3Locked, select.level4Locked, select.level5Locked, select.level6Locked };
		Assert.Equal(new[] { false, true, false, true, true }, locks.Select(l => l.activeSelf));
		PlayerPrefs.SetInt("Level02", 1);
		PlayerPrefs.SetInt("Level04", 1);
		PlayerPrefs.SetInt("Level05", 1);
		Host.Frame(0.1f);
		Assert.All(locks, l => Assert.False(l.activeSelf));

		// Scenes 3 to 12 are registered so each level button has a target; OnLevel7 loads 9,
		// skipping 8, and the loading panel ends up shown.
		for (int i = 3; i <= 12; i++)
			Host.Scene(i, "scene" + (i - 1), () => { });
		var levels = new Action[] { select.OnLevel1, select.OnLevel2, select.OnLevel3, select.OnLevel4, select.OnLevel5,
			select.OnLevel6, select.OnLevel7, select.OnLevel8, select.OnLevel9, select.OnLevel10 };
		Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 9, 10, 11, 12 }, levels.Select(SceneAfter));
		Assert.True(select.loadingPannel.activeSelf);

		// Holding Escape in level selection goes back to scene 0.
		Start(1);
		Host.Hold(KeyCode.Escape, true);
		Host.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LoadingBarFillsOneStepEverySixHundredthsOfASecond()
	{
		Start(1);
		var bar = Find<loadingbar>().loadingBar;
		// The first 0.05 s adds nothing, and the second brings the elapsed time past 0.06 s and
		// adds 0.01; then ten 0.07 s frames add one step each, reaching 0.11.
		Host.Frame(0.05f);
		Assert.Equal(0, bar.fillAmount);
		Host.Frame(0.05f);
		Assert.Equal(0.01f, bar.fillAmount, 4);
		Host.Frame(0.07f, 10);
		Assert.Equal(0.11f, bar.fillAmount, 4);
	}

	[Fact]
	public void InterstitialShowsNothingUntilLoadedThenShowsAndLoadsTheNext()
	{
		// The ads object starts disabled, so a show logs "not ready" and shows nothing; after one
		// enabled frame, two shows in a row both succeed.
		Host.Scene(0, "Ads", () => new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>().enabled = false);
		Start(0);
		var ads = GoogleMobileAdsDemoScript.Instance;
		ads.ShowInterstitial();
		Assert.Equal(0, Count("Interstitial ad shown"));
		Assert.Equal(1, Count("not ready"));

		ads.enabled = true;
		Host.Frame(0.1f);
		ads.ShowInterstitial();
		ads.ShowInterstitial();
		Assert.Equal(2, Count("Interstitial ad shown"));
	}
}
