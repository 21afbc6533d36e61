/*
 * Runs the player taxi's mission from trigger volumes. PickPoint and passengerStop triggers freeze
 * the taxi and show a panel, and onPressOK lets it move again five seconds later through Invoke.
 * Being inside both a LevelTrigger and a DropPoint volume while nearly stopped sets the static
 * missionComplete flag, which levelController polls. At the passenger stop a passenger prefab is
 * spawned and walked toward DestinationMen, and reward.Moneyincrement starts the fare count.
 * Entering water pauses time and shows the fail panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaxiMovements : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the latest instance and returned by GuiInstance.
	/// </summary>
	private static TaxiMovements guiInstance;
	public GameObject pickPoint;
	public GameObject dropPoint;
	public GameObject nextPassanger;
	public GameObject pickPanel;
	public GameObject cage;
	public GameObject missionFailPanel;
	public GameObject healthBar;

	public GameObject[] publicPrefab;
	GameObject Men;
	public Transform DestinationMen;
	public Transform instentiatePosition;

	bool inst;
	bool isCreated;

	bool levelTrigger;
	bool busstopTrigger;

	public GameObject OtherCamera;
	public GameObject RCCMainCamera;
	/// <summary>
	/// Static, so it is shared by every instance, and Start resets it. False freezes the rigidbody
	/// position each frame; true lets CameraHold count down before the constraints are released.
	/// </summary>
	public static bool moveTaxi = true;
	/// <summary>
	/// Decremented only while moveTaxi is true. Once it is below zero it stays there, so any later
	/// frame with moveTaxi true clears the constraints at once.
	/// </summary>
	public float CameraHold=6;

	/// <summary>
	/// Static flag that levelController reads to pay the level reward. Start resets it to false.
	/// </summary>
	public static bool missionComplete;
	public GameObject passengerStopPoint;
	public GameObject parkPanel;

	void Awake()
	{
		guiInstance = this;
	}
	public static TaxiMovements GuiInstance
	{
		get{
			return guiInstance;
		}
	}

	void Start () {
		healthBar.SetActive (false);
		dropPoint.SetActive (false);
		moveTaxi=true;
		missionComplete=false;

	}
	void KinematicFalse()
	{
		GetComponent<Rigidbody>().isKinematic = false;
	}

	void Update()
	{
		// Both flags are set on trigger enter and cleared on exit, so the taxi must overlap both
		// volumes at once, and a speed of 0.2 or less counts as stopped.
		if(levelTrigger&&busstopTrigger)
		{
			if(GetComponent<Rigidbody>().velocity.magnitude<=0.2f)
			{
				missionComplete=true;
				Debug.Log("bus is staying now");
			}
		}

		if(inst)
		{
			
			// isCreated lets the prefab spawn only on the first frame; after that the same Men
			// moves toward DestinationMen by up to one unit per second.
			if(!isCreated)
			{		
				Men = Instantiate(publicPrefab[0],instentiatePosition.transform.position,Quaternion.identity) as GameObject;
			}
			Men.transform.position = Vector3.MoveTowards(Men.transform.position, DestinationMen.position, Time.deltaTime);

			Men.SetActive(true);

			Animator m_Animator = Men.GetComponent<Animator>();

			m_Animator.SetInteger("CrowedState", 1);
			isCreated=true;
		}
		// FreezePosition holds the taxi in place while a panel is shown; rotation stays free.
		if (moveTaxi == false) {
			GetComponent<Rigidbody>().constraints =RigidbodyConstraints.FreezePosition;

		}
		else if(moveTaxi == true)
		{
			CameraHold-=Time.deltaTime;
			if(CameraHold<0)
			{
				GetComponent<Rigidbody>().constraints =RigidbodyConstraints.None;
			}

		}
	}

	void OnTriggerEnter(Collider Col)
	{
		if (Col.gameObject.tag == "passengerStop") {
			dropPoint.SetActive (true);
			parkPanel.SetActive (true);
			moveTaxi = false;
			inst=true;
			// While this is true, reward adds to DollarsCount every frame.
			reward.Moneyincrement = true;
		}
		if (Col.gameObject.tag == "PickPoint") {
			passengerStopPoint.SetActive (true);
			moveTaxi = false;
			pickPanel.SetActive (true);
			healthBar.SetActive (true);
		}
		if (Col.gameObject.tag == "PassangerActivate") {
			nextPassanger.SetActive (true);
		}
		if(Col.gameObject.tag == "LevelTrigger")
		{
			levelTrigger=true;
		}
		if (Col.gameObject.tag == "DropPoint") {
			busstopTrigger=true;
		}
		if (Col.gameObject.tag == "water" ) {
			// A time scale of 0 also stops CameraHold and any pending Invoke, because both use
			// scaled time.
			Time.timeScale = 0;
			missionFailPanel.SetActive (true);
		}
	}

	void OnMissionCompleteInGame()
	{
		missionComplete = true;
	}

	public void onPressOK()
	{
		pickPanel.SetActive (false);
		parkPanel.SetActive (false);
		// Invoke finds the method by its name string, so TexiMove must keep that name.
		Invoke ("TexiMove", 5);
	}

	void OnTriggerExit(Collider other) 
	{
		if(other.gameObject.tag == "LevelTrigger")
		{
			levelTrigger=false;
		}
		if(other.gameObject.tag == "DropPoint")
		{
			busstopTrigger=false;
		}
	}
	void TexiMove()
	{
		moveTaxi = true;

	}
}
