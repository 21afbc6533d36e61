using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour {
	public Image HealthBar;
	public float health=100f;
	public GameObject missionFailPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)  // for opponent car collision
	{

		if (col.gameObject.tag == "HealthFactor") {
			health=health-20;
			HealthBar.fillAmount-=0.2f;
			// Each hit removes 0.2. From full, the fifth hit reaches about 0, and the 0.1 margin
			// absorbs float error.
			if (HealthBar.fillAmount<=0.1f)
			{
				missionFailPanel.SetActive(true);
				Time.timeScale=0f;
			}
			
		}
	}
}
