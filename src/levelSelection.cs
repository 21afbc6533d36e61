/*
 * Runs the level selection screen. Each frame it shows a loading panel while a scene loads and
 * returns to build index 0 on Escape. It also hides the lock overlay for levels 2 to 6 once the
 * previous level's PlayerPrefs key, written by levelController, holds 1. Each OnLevel button loads
 * a fixed build index.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {

	public GameObject loadingPannel;
	public GameObject level2Locked;
	public GameObject level3Locked;
	public GameObject level4Locked;
	public GameObject level5Locked;
	public GameObject level6Locked;
	public bool adBool;

	// Use this for initialization
	void Start () {
		// Needed because levelController's OnMenu loads this scene while time is still paused at
		// 0.
		Time.timeScale = 1f;
	}

	// Update is called once per frame
	void Update () {

		// Checked every frame, so the panel appears as soon as an OnLevel button starts a load.
		if (Application.isLoadingLevel) {
			loadingPannel.SetActive (true);

		} else {
			loadingPannel.SetActive (false);

		}
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (0);
		}



		//Levels unlock
		if (PlayerPrefs.GetInt ("Level01") == 1) {
			Debug.Log ("playerpref "+PlayerPrefs.GetInt ("Level01"));
			level2Locked.SetActive (false);
		} else { 
			level2Locked.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("Level02") == 1) {
			level3Locked.SetActive (false);
		} else {
			level3Locked.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level03") == 1) {
			level4Locked.SetActive (false);
		} else {
			level4Locked.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level04") == 1) {
			level5Locked.SetActive (false);
		} else {
			level5Locked.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Level05") == 1) {
			level6Locked.SetActive (false);
		} else {
			level6Locked.SetActive (true);
		}

	}
	public void OnLevel1()
	{
		// OnLevel1 to OnLevel6 load build indexes 2 to 7, and OnLevel7 to OnLevel10 load 9 to 12.
		Application.LoadLevel (2);
	}
	public void OnLevel2()
	{
		Application.LoadLevel (3);
	}
	public void OnLevel3()
	{
		Application.LoadLevel (4);
	}
	public void OnLevel4()
	{
		Application.LoadLevel (5);
	}
	public void OnLevel5()
	{
		Application.LoadLevel (6);
	}
	public void OnLevel6()
	{
		Application.LoadLevel (7);
	}

	public void OnLevel7()
	{
		Application.LoadLevel (9);
	}
	public void OnLevel8()
	{
		Application.LoadLevel (10);
	}

	public void OnLevel9()
	{
		Application.LoadLevel (11);
	}
	public void OnLevel10()
	{
		Application.LoadLevel (12);
	}
	public void OnRateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.cargo.truck.simulator");
	}

	public void Onback()
	{
		// Loads the previous build index; for example, index 1 goes back to 0.
		Application.LoadLevel (Application.loadedLevel-1);
	}
	public void OnYes()
	{
		Application.Quit ();
	}
	public void OnNo()
	{
		
	}
}
