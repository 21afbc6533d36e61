using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// DollarsCount is static, so it carries across scenes; Start sets it back to 0 for each level.
/// </summary>
public class reward : MonoBehaviour {
	public static int DollarsCount = 0;

	public static bool Moneyincrement;

	public UnityEngine.UI.Text RewardMoneyText,rewadMoneytext2;

	public int PreviousMoney;
	public GameObject dollarsImage;
	public AudioSource coinSound;
	bool soundOn = true;
	public bool moneyImange;
	public float DollarAnimTimer=1.18f;

	// Use this for initialization
	void Start () {
		dollarsImage.SetActive (false);
		DollarsCount = 0;
		PreviousMoney = DollarsCount;
		Time.timeScale =1;
	}
	

	void Update () {

	
		RewardMoneyText.text = "$" +DollarsCount.ToString();
		rewadMoneytext2.text ="+$" +DollarsCount.ToString();

		if(Moneyincrement)
		{
			// Steps by 2 and stops at exactly PreviousMoney + 50, which takes 25 frames; if the
			// difference were odd, the counter would step past the target and never stop.
			DollarsCount +=2;
			dollarsImage.SetActive (true);
			// soundOn is set again when a count ends, so each fare plays the coin sound once.
			if(soundOn==true)
			{
				coinSound.Play();
				soundOn=false;
			}

			if(DollarsCount == 50+PreviousMoney)
			{
				Moneyincrement = false;
				PreviousMoney = DollarsCount;
				soundOn = true;

				moneyImange = false;
			}
		}
		if(moneyImange == false)
		{
			DollarAnimTimer-=Time.deltaTime;
			if(DollarAnimTimer <=0)
			{
				dollarsImage.SetActive(false);
				// Later runs of the timer use 1 second, not the starting value of 1.18.
				DollarAnimTimer=1;

				moneyImange = true;
			}
		}
	}
}
