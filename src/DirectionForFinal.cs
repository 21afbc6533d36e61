/*
 * Sets desti when the Player enters this trigger, then destroys the object one second later.
 * GuiInstance returns the last instance whose Awake ran.
 */
using UnityEngine;

public class DirectionForFinal : MonoBehaviour {
	public bool desti;
	private static DirectionForFinal guiInstance;

	void Awake()		          /////////////////////////////////////////instance
	{
		guiInstance = this;

	}
	
	public static DirectionForFinal GuiInstance
	{
		get
		{
			return guiInstance;
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			desti=true;
			Debug.Log ("Ride is At Stop");
			Destroy (this.gameObject, 1.0f);
		}
	}
}
