/*
 * Counts down a mission clock of min minutes plus Timer1 seconds, dropping a minute each time the
 * seconds reach zero. Once min falls below zero and no mission is complete, the failure panel
 * shows and time stops.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {
	public float Timer1 = 60.0f;
	public int min;
	public GameObject MissionFailedPannel;
	public bool adBool=true;
    bool levelFailSound = true;
	public bool decreaseMin=true;

	// Use this for initialization
	void Start () {
		min = 4;
        levelFailSound = true;
		adBool = true;
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer1 = Timer1-Time.deltaTime;
		int seconds = (int) Timer1;
		
		if (seconds >= 10)
		{
			
		} 
		
		if (seconds < 10)
		{
			
		}
		if (seconds <=0)
		{
			
			Debug.Log("min  "+ min);
			min--;
			Timer1 = 60f;
			
		}
		// seconds was read before Timer1 was reset, so this runs in the rollover frame. With min
		// at 4, the fifth rollover, about 300 seconds in, makes it -1.
		if (min<0 && seconds <= 0)
		{
			if(!TaxiMovements.missionComplete)
			{
				MissionFailedPannel.gameObject.SetActive(true);
				Time.timeScale =0;
				if (levelFailSound) 
				{
					levelFailSound=false;
				}
			}

			if(adBool)
			{
				adBool=false;
			}		
		}

	}
}
