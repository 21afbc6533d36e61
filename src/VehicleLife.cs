/*
 * Sets a traffic vehicle's rigidbody constraints from its distance to the Player-tagged object and
 * from trigger contacts. Touching the player or a HealthFactor volume freezes it, leaving either
 * one unfreezes it, and a WrongWay volume destroys it.
 */
using UnityEngine;

public class VehicleLife : MonoBehaviour {

	public GameObject player;
	float timer=150f;
	bool moveNow =true;
	// Use this for initialization
	void Start () {
		AudioListener.volume = 1f;
		// Found once here and read every frame in Update, so a Player-tagged object must exist
		// when this starts.
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		float distance;
		distance = Vector3.Distance (transform.position, player.transform.position);
		// moveNow is only ever set to true, so the distance alone decides. At 50 units or more the
		// constraints are cleared each frame, which undoes any freeze from a trigger.
		if (distance >= 50 && moveNow == true) {
			gameObject.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.None;
		}

	
	}


	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "HealthFactor") {
			gameObject.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.FreezeAll;
			Debug.Log ("hit by "+gameObject.name);
			moveNow = true;
		
		}
		if (col.gameObject.tag == "WrongWay") {
			Destroy (gameObject);
		}

	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			gameObject.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.None;
			Debug.Log ("Exit by "+gameObject.name);
			moveNow = true;

		}
		if (col.gameObject.tag == "HealthFactor") {
			gameObject.GetComponent<Rigidbody>().constraints =  RigidbodyConstraints.None;
			Debug.Log ("Exit by "+gameObject.name);
			moveNow = true;

		}

	}

}
