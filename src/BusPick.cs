using UnityEngine;

public class BusPick : MonoBehaviour {
	public Crowds[] crowd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// When the player enters, every crowd member starts walking with the walk animation.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag=="Player")
		{
			for (int i=0;i<crowd.Length;i++)
			{
				crowd[i].walk=true;
				crowd[i].anim.SetInteger ("CrowedState",1);
				// This step happens only on the entering frame. The walk flag lets each Crowds
				// continue in Update.
				crowd[i].transform.position=Vector3.MoveTowards(crowd[i].transform.position,crowd[i].target.transform.position,Time.deltaTime);
			}
		}
	}
}
