/*
 * Each frame picks the player car named by the selectedbus key and takes its children by index: 0
 * for the Animator, 1 for the fan and 2 for the fly joystick. It then spins the fan, and when the
 * collide key is 1 it ends flight through rdbtn.
 */
using UnityEngine;

public class roadbtn : MonoBehaviour {
	public GameObject flyjoytick;
	public GameObject roadbt;
	public GameObject fly;
	public GameObject car;
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	private Animator anim; 
	private Transform fan; 
	int colliderstate;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		colliderstate = PlayerPrefs.GetInt ("collide");

		string  bus= PlayerPrefs.GetString("selectedbus");

		// If selectedbus matches none of the five names, car keeps its previous or inspector
		// value.
		if(bus.Equals("bus1"))
		{
			car=playercar1;
		}
		if(bus.Equals("bus2"))
		{
			car=playercar2;
		}
		if(bus.Equals("bus3"))
		{
			car=playercar3;
		}
		if(bus.Equals("bus4"))
		{
			car=playercar4;
		}
		if(bus.Equals("bus5"))
		{
			car=playercar5;
		}

		flyjoytick = car.transform.GetChild(2).gameObject;
		fan = car.transform.GetChild(1);
		anim = car.transform.GetChild(0).GetComponent<Animator>();
		fan.Rotate(0, 200, 0);


		if (colliderstate == 1) {
			rdbtn();
				}
	}
	/// <summary>
	/// Clears the isfly key and animator float, releases the car to physics and drops it one unit,
	/// swaps the fly joystick for the fly button, and resets collide so this runs once per
	/// collision.
	/// </summary>
	public void rdbtn()
	{
		PlayerPrefs.SetInt ("isfly",0);
		anim.SetFloat("isfly",0.0f);
		car.rigidbody.isKinematic = false;
		car.transform.Translate(0, -1, 0);
		roadbt.SetActive(false);
		flyjoytick.SetActive (false);
		fly.SetActive(true);
		PlayerPrefs.SetInt ("collide",0);

	}
}
