/*
 * While TaxiMovements.moveTaxi is false and MoveForward holds, shows door and walks this object
 * through positions at speed, advancing index within 1 unit. Reaching gameIndex ends forward
 * walking and sets "load" on characterToMove.
 */
using UnityEngine;

public class MoveAround : MonoBehaviour {
	public Transform[] positions;
    public int index;
	public int gameIndex;
	public bool MoveBackward;
	public bool MoveForward=true;
	public GameObject door;
	public Animator characterToMove;

	public  float speed = 1f;		// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!TaxiMovements.moveTaxi && MoveForward)
		{
			Forward ();
		}

	
	}
	void Forward ()
	{
		 door.SetActive(true);	
		 transform.LookAt (positions [index].position);
		
		 // Distance is measured before this frame's move, so the index advances a frame after
		 // arrival.
		 float  distance = Vector3.Distance(transform.position,positions[index].transform.position);
		
		 transform.position = Vector3.MoveTowards (transform.position, positions [index].position, speed * Time.deltaTime);
		
		if (distance<=1f )
		{		index++;

				if (index == gameIndex)
				{
					MoveBackward = true;
					MoveForward= false;
					characterToMove.SetBool("load", true);
				}
          }
		
	}
}
