/*
 * Drives the pause, resume, home, replay, rate, direction and sound buttons. Pausing sets
 * Time.timeScale to 0 and shows PauseMenu, while resume and replay set it back to 1. The static
 * forward lets other scripts read the driving direction. onRvs and onfwd swap which of the fwd/rvs
 * and gas/brake buttons show. The sound buttons toggle AudioListener.pause.
 */
using UnityEngine;

public class PausePannel : MonoBehaviour {
	public GameObject PauseMenu;

	public GameObject MissionFailedPannel;
	public bool adBool = true;
	public GameObject fwd_Button;
	public static bool forward=true;
	public GameObject rvs_Button;
	public GameObject gas;
	public GameObject brake;
	
	public GameObject soundOn, soundOff;

	// Use this for initialization
	void Start () {
		AudioListener.volume=1;
		AudioListener.pause=false;
		forward=true;
		fwd_Button.SetActive (false);

		// Time.timeScale is global and survives scene loads, so a scene entered from a frozen
		// state would otherwise stay frozen.
		Time.timeScale = 1;
		adBool = true;
	}	
	
	void Awake ()
	{
		Application.targetFrameRate = 200;
		
	}
	
	
	// Update is called once per frame
	void Update () {

		

		// GetKey stays true while the key is held, so the menu is reopened every frame until
		// release.
		if (Input.GetKey("escape"))
		{
			Time.timeScale = 0;
			PauseMenu.gameObject.SetActive(true);
			adBool=true;
			
			if (adBool) 
			{
				adBool = false;
			}
		}
	}

	public void OnPause()
	{
		GoogleMobileAdsDemoScript.Instance.ShowInterstitial();	
		Time.timeScale = 0;
		PauseMenu.gameObject.SetActive(true);

		adBool=true;
	}

	public void OnResume()
	{
		Time.timeScale = 1;		
		PauseMenu.gameObject.SetActive(false);

		adBool=true;

	}
	public void onHome()
	{
		PauseMenu.gameObject.SetActive(false);
		MissionFailedPannel.gameObject.SetActive(false);
		Application.LoadLevel(0);

	}
	public void onReplay()
	{Time.timeScale = 1;
		MissionFailedPannel.gameObject.SetActive(false);
		PauseMenu.gameObject.SetActive(false);
		
		
		// Reloads the current scene by index, which restarts every script in it.
		Application.LoadLevel(Application.loadedLevel);
		

	}
	
	public void onRateUs()
	{
		Application.OpenURL ("");
	}


	public void onRvs()
	{
		forward = false;
		rvs_Button.SetActive (false);
		brake.SetActive (true);
		fwd_Button.SetActive (true);
		gas.SetActive (false);
	}

	public void onfwd()
	{
		forward = true;

		rvs_Button.SetActive (true);
		brake.SetActive (false);
		fwd_Button.SetActive (false);
		gas.SetActive (true);

	}
	
	public void soundOffOverOn()
	{
		AudioListener.pause = true;
		soundOff.SetActive(true);
		soundOn.SetActive(false);
	}
	
	public void soundOnOverOff()
	{
		AudioListener.pause = false;
		soundOn.SetActive(true);
		soundOff.SetActive(false);
	}
}
