/*
 * Runs one scripted play from the main menu through level 1 and back to quitting, reading state
 * after each step and printing it as lines that start with "== ". Host runs Awake, Start, Update
 * and timed calls only inside Host.Frame, and a scene asked for with Application.LoadLevel loads
 * only at the end of a frame. So almost every step is followed by frames before its effects are
 * read.
 */
using UnityEngine;

// Plays the host's part once, as a player would: each click is a call of the button's public method,
// each drive a move of the bus and a touch. The scripts' own Debug.Log lines come in between.
Scenes.Register();
Host.Load(0);

Host.Frame(0.5f);
var menu = Object.FindObjectOfType<mainMenue>();
Say("main menu, loading panel shown: " + menu.loadingPannel.activeSelf);
// The first half-second frame plus twelve more makes the 6.5 s that the next line reports.
Host.Frame(0.5f, 12);
Say("after 6.5 s, loading panel shown: " + menu.loadingPannel.activeSelf);

menu.OnBusSelection();
BusSelection.GuiInstance.BuyBus(1);
Say("bus selection shown: " + menu.BusselectionPannel.activeSelf + "; buy bus 1 for 100 with " + Coins() + " coins: "
	+ (BusSelection.GuiInstance.busButtons[1].interactable ? "bought" : "refused"));
menu.BusPannelToMenu();

menu.OnCarrer();
// Two frames are needed: a pending load happens only at the end of a frame, and the new scene's
// scripts wake and start on the frame after.
Host.Frame(0.1f, 2);
var select = Object.FindObjectOfType<levelSelection>();
Say("scene " + Application.loadedLevel + " (" + Application.loadedLevelName + "), level 2 locked: " + select.level2Locked.activeSelf);

select.OnLevel1();
Host.Frame(0.1f, 2);
var taxi = TaxiMovements.GuiInstance;
Say("scene " + Application.loadedLevel + " (" + Application.loadedLevelName + "), coins " + Coins());

Scenes.Drive(taxi.pickPoint);
Host.Frame(0.1f);
Say("at the pick point: pick panel shown " + taxi.pickPanel.activeSelf + ", bus held " + !TaxiMovements.moveTaxi);
taxi.onPressOK();
// 51 frames of 0.1 s come to 5.1 s, just past the 5 s wait, so that timer has come due.
Host.Frame(0.1f, 51);
Say("OK pressed, 5 s later the bus moves: " + TaxiMovements.moveTaxi);

Scenes.Drive(taxi.passengerStopPoint);
Host.Frame(0.1f, 27);
var fare = Object.FindObjectOfType<reward>();
Say("at the passenger stop: park panel shown " + taxi.parkPanel.activeSelf + ", fare " + fare.RewardMoneyText.text);
taxi.onPressOK();
Host.Frame(1f, 6);

Scenes.Drive(taxi.dropPoint);
// The level trigger lies at z 250 like the drop point, so the bus, already moved there, can touch
// it without another move.
Scenes.Drive(GameObject.FindGameObjectWithTag("LevelTrigger"));
Host.Frame(0.1f);
var level = Object.FindObjectOfType<levelController>();
Say("stopped at the drop point: mission complete " + TaxiMovements.missionComplete + ", complete panel shown "
	+ level.MissionCompletePannel.activeSelf + ", coins " + Coins() + ", fares " + PlayerPrefs.GetInt("Amount"));

level.OnMenu();
Host.Frame(0.1f, 2);
// A scene load removes every object, so each script is looked up again after a load.
select = Object.FindObjectOfType<levelSelection>();
Say("scene " + Application.loadedLevel + " (" + Application.loadedLevelName + "), level 2 locked: " + select.level2Locked.activeSelf);

select.Onback();
Host.Frame(0.1f, 2);
menu = Object.FindObjectOfType<mainMenue>();
menu.OnBusSelection();
BusSelection.GuiInstance.BuyBus(1);
BusSelection.GuiInstance.SelectBuses(1);
Say("buy bus 1 for 100: " + (BusSelection.GuiInstance.busButtons[1].interactable ? "bought" : "refused") + ", coins left " + Coins());
menu.BusPannelToMenu();

menu.OnQuit();
Say("quit panel shown: " + menu.quitPannel.activeSelf);
menu.OnYes();
Say("quit: " + Host.QuitCalled);

static int Coins() { return PlayerPrefs.GetInt("Coins"); }

static void Say(string line) { System.Console.WriteLine("== " + line); }
