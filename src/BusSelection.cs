/*
 * Shows one bus at a time and tracks which buses are unlocked, keeping both in PlayerPrefs.
 * SelectBuses activates the chosen bus object and its image, hides the others, and saves the index
 * under "bus". BuyBus spends "Coins" to unlock a bus, and ResetBusButtons refreshes which select
 * and buy buttons are shown. Start marks bus 0 as unlocked before that refresh.
 */
using UnityEngine;
using UnityEngine.UI;
public class BusSelection : MonoBehaviour {
  public GameObject[] BusesSelection;
  public Image[] busImages;
	public Button[] busButtons ;
	public Button[] buyBusButtons;
	public int[] busPrices;
	private static BusSelection guiInstance;

	void Awake()		          /////////////////////////////////////////instance
	{
		guiInstance = this;
		// A missing "bus" key reads as 0, so bus 0 is shown; a saved index past the array hides
		// every bus.
		SelectBuses(PlayerPrefs.GetInt("bus"));
	}

	public static BusSelection GuiInstance
	{
		get
		{
			return guiInstance;
		}
	}

	// Use this for initialization
	void Start () {

		SelectBuses(PlayerPrefs.GetInt("bus"));
		PlayerPrefs.SetInt("activerbus0",1);
		ResetBusButtons();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SelectBuses(int value)
	{
		Debug.Log("Bus "+value);
		for (int i=0;i<BusesSelection.Length;i++)
		{
			if (i==value)
			{
				BusesSelection[i].SetActive(true);
				busImages[i].enabled = true;
			}
			else
			{
				BusesSelection[i].SetActive(false);
				busImages[i].enabled = false;
			}
		}
		PlayerPrefs.SetInt("bus", value);
	}

	void ResetBusButtons()
	{
		for (int i=0; i<busButtons.Length; i++)
		{
			// A bus counts as unlocked only when its "activerbus" key holds exactly 1.
			if (PlayerPrefs.GetInt("activerbus"+i)==1)
			{
				busButtons[i].interactable=true;
				buyBusButtons[i].gameObject.SetActive(false);
			}
			else
			{
				busButtons[i].interactable=false;
				buyBusButtons[i].gameObject.SetActive(true);
			}
		}

	}
	public void BuyBus(int value)
	{
		// With 500 coins and a price of 300, 200 is stored and the bus unlocks; with too few coins
		// nothing changes, but the buttons are still refreshed.
		if(PlayerPrefs.GetInt("Coins")>= busPrices[value])
		{
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")-busPrices[value]);
			PlayerPrefs.SetInt("activerbus"+value, 1);
		}
		ResetBusButtons();
	}

}
