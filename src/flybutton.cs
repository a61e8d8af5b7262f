/*
 * Switches the selected bus into flying mode when flybtn is called, while Update keeps track each
 * frame of which bus is active and caches its animator and joystick children.
 */
using UnityEngine;

public class flybutton : MonoBehaviour {
	public GameObject flyjoytick;
	public GameObject roadbtn;
	public GameObject fly;
	public GameObject car;
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		
	}

	
	// Update is called once per frame
	void Update () {
		string current_bus = PlayerPrefs.GetString ("selectedbus");
		if (current_bus.Equals ("bus1")) {

			car=playercar1;

		}
		if (current_bus.Equals ("bus2")) {
			
			car=playercar2;

		}
		if (current_bus.Equals ("bus3")) {
			
			car=playercar3;
		}
		if (current_bus.Equals ("bus4")) {
			
			car=playercar4;
		}
		if (current_bus.Equals ("bus5")) {
			
			car=playercar5;
		}
		// Expects an Animator on child 0 and the fly joystick as child 2; if selectedbus matches
		// no bus, the inspector value of car is used.
		anim = car.transform.GetChild (0).GetComponent<Animator> ();
		flyjoytick = car.transform.GetChild (2).gameObject;


	}
	/// <summary>
	/// Needs Update to have run once so anim and flyjoytick are set; making the body kinematic
	/// stops physics from moving the bus.
	/// </summary>
	public void flybtn(){
		PlayerPrefs.SetInt ("isfly", 1);
		anim.SetFloat ("isfly", 3);
		car.rigidbody.isKinematic = true;
		roadbtn.SetActive (true);
		flyjoytick.SetActive (true);
		fly.SetActive (false);
	}
}
