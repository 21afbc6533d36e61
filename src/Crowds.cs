/*
 * Crowd member that faces target every frame and, once walk is set, moves toward it at speed units
 * per second. Touching the Player deactivates it. Instance returns the Crowds whose Awake ran
 * last.
 */
using UnityEngine;

public class Crowds : MonoBehaviour {
	public Animator anim;
	private static Crowds instance;
	public Transform target;
	public GameObject mesh;
	public float speed;
	public bool walk;


	public static Crowds Instance {get{return instance;}}

	// Use this for initialization
	void Start () {
	anim = gameObject.GetComponent<Animator>();
	anim.SetInteger ("CrowedState",0);


	
	}
	void Awake()
	{
		instance = this;
	}
	// Update is called once per frame
	void Update () {
		transform.LookAt (target);
		if (walk) {
			AnimationToPoint();				
				}
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag=="Player")
		{
			gameObject.SetActive(false);
		}
	}

	public void AnimationToPoint()
	{
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.transform.position, step);
	}
}
