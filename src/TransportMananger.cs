using UnityEngine;

/// <summary>
/// Turns on the next traffic group when the player enters this trigger.
/// </summary>
public class TransportMananger : MonoBehaviour {
	public GameObject vehiclePack;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			Debug.Log ("next Traffic");
			vehiclePack.SetActive (true);
		}
	}
}
