/*
 * When the Player enters this stop's trigger, the stop destroys its children and disables its
 * BoxCollider. A stop tagged "passengerStop" also disables the DirectionalArrow and sets final.
 * From then on, Update turns arrow toward FinalDes every frame.
 */
using UnityEngine;

public class BusStops : MonoBehaviour {
	public bool final;
	public GameObject FinalDes;
	public GameObject arrow ;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(final)
		{
			Debug.Log("Final is true");
			arrow.transform.LookAt (FinalDes.transform.position);
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			if (transform.tag == "passengerStop") {
				FindObjectOfType<DirectionalArrow>().enabled=false;
				final=true;
			}
			Debug.Log ("Ride is At Stop");
			for (int i=0;i<transform.childCount;i++)
			{
			Destroy(transform.GetChild(i).gameObject);
			}
			// With the collider off, a later entry cannot repeat this teardown.
			GetComponent<BoxCollider>().enabled=false;
		

		}
	}
}
