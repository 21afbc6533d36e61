/*
 * Runs the main menu. A loading panel stays up until timer runs out (6 seconds by default, in
 * scaled time). Buttons switch between the menu and bus selection panels, load scenes by build
 * index and open store pages. Quitting shows an interstitial and a confirm panel first.
 */
using UnityEngine;

public class mainMenue : MonoBehaviour {

	public GameObject BusselectionPannel;
	public GameObject mainMenuPannel;
	public GameObject quitPannel;
	public GameObject loadingPannel;

	public float timer = 6f;
	public bool adBool = true;
	// Use this for initialization
	void Start () {
		// Restored to 1 so that timer, which counts scaled time, runs even when a scene left time
		// paused.
		Time.timeScale = 1;
		adBool =true;
		loadingPannel.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
		timer -=Time.deltaTime;

		if(timer >0)
		{
			loadingPannel.SetActive (true);
			if(adBool==true)
			{
				adBool =false;
			}
		}
		// Once timer is at or below 0, the panel is hidden every frame while timer keeps falling
		// below zero.
		if(timer <=0)
		{
			loadingPannel.SetActive (false);

		}
	}
	public void OnGarage()
	{
		Application.LoadLevel (1);
	}
	public void OnQuit()
	{
		adBool=true;
		GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
		quitPannel.SetActive (true);
	}
	public void OnBusSelection()
	{
		BusselectionPannel.SetActive (true);
		mainMenuPannel.SetActive (false);
	}
	public void BusPannelToMenu()
	{
		BusselectionPannel.SetActive (false);
		mainMenuPannel.SetActive (true);

	}

	public void OnYes()
	{
		Time.timeScale = 1;
		Application.Quit ();
	}
	public void OnNo()
	{
		Time.timeScale = 1;
		quitPannel.SetActive (false);
	}

	public void OnRateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.zoo.animal.transport.3d.simulator");
	}
	public void OnMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void OnCarrer()
	{
		Application.LoadLevel (1);
	}
	public void OnFreeRide()
	{
		// Free ride uses build index 13, after the career scenes that levelSelection loads.
		Application.LoadLevel (13);
	}
}
