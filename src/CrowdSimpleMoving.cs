/*
 * Walks a character straight toward targt at speed units per second with "CrowedState" set to 1.
 * Once MoveTowards lands exactly on the target, it sets the state to 0.
 */
using UnityEngine;

public class CrowdSimpleMoving : MonoBehaviour {
	private Animator anim;
	public Transform targt;
	public float speed;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator>();
		transform.LookAt (targt);
		anim.SetInteger ("CrowedState",1);
	
	}
	
	// Update is called once per frame
	void Update () {
		float   step= speed * Time.deltaTime;
	
		transform.position = Vector3.MoveTowards(transform.position, targt.transform.position, step);
		if(transform.position == targt.position)
		{
			anim.SetInteger ("CrowedState",0);
		}
	
	}
}
