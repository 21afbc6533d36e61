/*
 * Pays out a level once the taxi's static missionComplete flag turns true. It pauses time, adds
 * 100 coins and the level's DollarsCount to PlayerPrefs, and stores the finished scene's unlock
 * key for levelSelection. It then shows the complete panel and an interstitial. The button
 * handlers replay, advance, return to the menu or quit.
 */
using UnityEngine;

public class levelController : MonoBehaviour 
{

	public float LevelAmount;
	public GameObject MissionCompletePannel;
	public GameObject rateUsPannel;
	public bool noRate;

	public int coin;
	public float timer = 8.0f;
	bool soundBool = true;
	/// <summary>
	/// Keeps the reward block to one run per scene load, since missionComplete stays true while
	/// Update keeps polling it.
	/// </summary>
	bool rewardGiven;

	public bool adBool = true;
	void Start()
	{
		if(!PlayerPrefs.HasKey("Coins"))
		{
			PlayerPrefs.SetInt("Coins", 0);
		}

		timer=15f;
		adBool=true;
		soundBool = true;
		MissionCompletePannel.SetActive (false);

		// Restores normal speed, because the reward block and the water fail in TaxiMovements
		// leave the time scale at 0.
		Time.timeScale=1;
	}

	void Update()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			adBool=true;
			Application.Quit();
		}
		if(TaxiMovements.missionComplete == true && !rewardGiven)
		{
			rewardGiven = true;
			Time.timeScale=0;
			// Example: 250 stored coins become 350.
			coin =PlayerPrefs.GetInt("Coins");
			coin =coin + 100;

			PlayerPrefs.SetInt("Coins", coin);
			MissionCompletePannel.SetActive(true);

			// Adds the fare total counted by reward to the Amount key; for example, an Amount of
			// 120 plus a DollarsCount of 50 gives 170.
			PlayerPrefs.SetInt("Amount",PlayerPrefs.GetInt("Amount")+reward.DollarsCount );

			// Scene names scene1 to scene10 map to the keys Level01 to Level10. levelSelection
			// reads Level01 to Level05 to unlock the next level.
			if (Application.loadedLevelName == "scene1") {
				PlayerPrefs.SetInt ("Level01", 1);
				adBool=false;
			}
			if (Application.loadedLevelName == "scene2") {
				PlayerPrefs.SetInt ("Level02", 1);
				adBool=true;
			}
			if (Application.loadedLevelName == "scene3") {
				PlayerPrefs.SetInt ("Level03", 1);
				adBool=false;
			}
			if (Application.loadedLevelName == "scene4") {
				PlayerPrefs.SetInt ("Level04", 1);
				adBool=true;
			}
			if (Application.loadedLevelName == "scene5") {
				PlayerPrefs.SetInt ("Level05", 1);
				adBool=false;
			}
			if (Application.loadedLevelName == "scene6") {
				PlayerPrefs.SetInt ("Level06", 1);
				adBool=true;
			}
			if (Application.loadedLevelName == "scene7") {
				PlayerPrefs.SetInt ("Level07", 1);
				adBool=false;
			}
			if (Application.loadedLevelName == "scene8") {
				PlayerPrefs.SetInt ("Level08", 1);
				adBool=true;
			}
			if (Application.loadedLevelName == "scene9") {
				PlayerPrefs.SetInt ("Level09", 1);
				adBool=false;
			}
			if (Application.loadedLevelName == "scene10") {
				PlayerPrefs.SetInt ("Level10", 1);
				adBool=true;
			}
			MissionCompletePannel.SetActive (true);
			GoogleMobileAdsDemoScript.Instance.ShowInterstitial(); 
			if(adBool == true)
			{
				adBool =false;
			}
		}
		if(noRate == true)
		{
			rateUsPannel.SetActive(false);
		}
	}
	public void onRateUsYes()
	{
		rateUsPannel.SetActive(false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.euro.bus.simulator2017");
	}
	public void onLater()
	{
		noRate=true;

		rateUsPannel.SetActive(false);
	}
	public void OnMenu ()
	{
		// Build index 1, which mainMenue's OnGarage and OnCarrer also load. The time scale is
		// still 0 here, so the loaded scene must reset it.
		Application.LoadLevel (1);  
	}
	public void onNext()
	{
		// The time scale is still 0 at this point; the next scene's Start methods set it back to
		// 1.
		Application.LoadLevel (Application.loadedLevel+1);  
		MissionCompletePannel.SetActive (false);
	}
	public void onReplay()
	{
		GoogleMobileAdsDemoScript.Instance.ShowInterstitial(); 
		Time.timeScale=1;
		MissionCompletePannel.SetActive (false);
		// Clears the static fare count before the same scene reloads.
		reward.DollarsCount =0;
		Application.LoadLevel (Application.loadedLevel); 
	}
	public void onQuitYes()
	{
		Time.timeScale = 1;
		Application.Quit ();
	}



}
