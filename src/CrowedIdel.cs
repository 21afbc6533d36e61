using UnityEngine;

public class CrowedIdel : MonoBehaviour {
	private Animator anim;
	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator>();
		// State 0 is idle, and the other scripts set 1 for walking.
		anim.SetInteger ("CrowedState",0);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
