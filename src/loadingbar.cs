using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each 0.06 s tick adds 1/loadingtime; with 100 that fills the bar in about 6 s.
/// </summary>
public class loadingbar : MonoBehaviour {
	

	public Image loadingBar;
	public float loadingtime =100;
	public float timer = 0.06f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		timer -=Time.deltaTime;


		if (timer<0) {
		loadingBar.fillAmount += 1.0f/loadingtime;
			timer = 0.06f;
		}
	}
}
