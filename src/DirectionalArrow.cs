/*
 * Points this object at each entry of positions in turn. It moves to the next entry once it is
 * within 30 units of the current one. It stops at the last entry and does not advance while
 * TaxiMovements' parkPanel is active.
 */
using UnityEngine;

public class DirectionalArrow : MonoBehaviour {
	public int index;
	public int gameIndex;
	public Transform[] positions;
	public GameObject zoo;
	public bool zooOn;
	
	
	private static DirectionalArrow instance;
	
	public static DirectionalArrow Instance {get{return instance;}}
	
	// Use this for initialization
	
	
	void Awake()
	{
		instance = this;
	}
	void Start ()
	{
		index = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// positions must not be empty, or index 0 is out of range.
		transform.LookAt (positions [index].position);
		
		float  distance = Vector3.Distance(transform.position,positions[index].transform.position);
		
		if (distance<=30f && index<positions.Length-1 && !TaxiMovements.GuiInstance.parkPanel.activeSelf)
		{
			
			
			index++;		
		}
		
	}
}
