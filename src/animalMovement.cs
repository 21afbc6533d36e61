using UnityEngine;

/// <summary>
/// This behaviour is empty, so attaching it changes nothing at runtime.
/// </summary>
public class animalMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
