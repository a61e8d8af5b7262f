/*
 * Spawns the player's chosen vehicle and ends the level once it parks fully on the stop stand.
 * Start hides all five vehicles, reactivates the one named by "selectedbus" and takes its four
 * wheel colliders; Update checks those wheels each frame.
 */
using UnityEngine;

public class parking_manage : MonoBehaviour {
	public GameObject jeep1;
	public GameObject jeep2;
	public GameObject jeep3;
	public GameObject jeep4;
	public GameObject jeep5;
	private string busname;
	WheelCollider mainwc1;
	WheelCollider mainwc2;
	WheelCollider mainwc3;
	WheelCollider mainwc4;
	public WheelCollider mywc;
	public WheelCollider mywc2;
	public WheelCollider mywc3;
	public WheelCollider mywc4;
	public WheelCollider mywc5;
	public WheelCollider mywc6;
	public WheelCollider mywc7;
	public WheelCollider mywc8;
	public WheelCollider mywc9;
	public WheelCollider mywc10;
	public WheelCollider mywc11;
	public WheelCollider mywc12;
	public WheelCollider mywc13;
	public WheelCollider mywc14;
	public WheelCollider mywc15;
	public WheelCollider mywc16;
	public WheelCollider mywc17;
	public WheelCollider mywc18;
	public WheelCollider mywc19;
	public WheelCollider mywc20;
	public GameObject stopstand;
	public GameObject complete_game_GUI;
	public GameObject level_complete_text;
	GameObject maincar;
	
	// Use this for initialization
	void Start () {
		jeep1.SetActive (false);
		jeep2.SetActive (false);
		jeep3.SetActive (false);
		jeep4.SetActive (false);
		jeep5.SetActive (false);
		busname=PlayerPrefs.GetString("selectedbus");
		
		// Wheel colliders come in groups of four per vehicle: bus1 uses mywc to mywc4, bus3 uses
		// mywc9 to mywc12, and so on.
		if (busname.Equals("bus1")){
			maincar=jeep1;
			maincar.SetActive(true);
			
			mainwc1=mywc;
			mainwc2=mywc2;
			mainwc3=mywc3;
			mainwc4=mywc4;
		}
		if (busname.Equals("bus2")){
			maincar=jeep2;
			maincar.SetActive(true);
			
			mainwc1=mywc5;
			mainwc2=mywc6;
			mainwc3=mywc7;
			mainwc4=mywc8;
		}
		if (busname.Equals("bus3")){
			maincar=jeep3;
			maincar.SetActive(true);
			mainwc1=mywc9;
			mainwc2=mywc10;
			mainwc3=mywc11;
			mainwc4=mywc12;
		}
		if (busname.Equals("bus4")){
			maincar=jeep4;
			maincar.SetActive(true);
			mainwc1=mywc13;
			mainwc2=mywc14;
			mainwc3=mywc15;
			mainwc4=mywc16;
		}
		if (busname.Equals("bus5")){
			maincar=jeep5;
			maincar.SetActive(true);
			mainwc1=mywc17;
			mainwc2=mywc18;
			mainwc3=mywc19;
			mainwc4=mywc20;
		}
	}
	
	// Update is called once per frame
	void Update () {
		WheelHit hit;
		WheelHit hit1;
		WheelHit hit2;
		WheelHit hit3;
		// The && chain stops at the first wheel off the ground, so the hit colliders are compared
		// only after all four wheels have filled their hit.
		if(mainwc1.GetGroundHit(out hit) && mainwc2.GetGroundHit(out hit1) && mainwc3.GetGroundHit(out hit2) && mainwc4.GetGroundHit(out hit3)){
			if (hit.collider.gameObject == stopstand && hit1.collider.gameObject == stopstand && hit2.collider.gameObject == stopstand && hit3.collider.gameObject == stopstand ){
				// All four wheels must rest on the stand object; isKinematic takes the body out of
				// the physics simulation, and the shared islevelfailed flag is set before the
				// complete screen appears.
				maincar.rigidbody.isKinematic=true;
				timeleft.islevelfailed=true;
				complete_game_GUI.SetActive(true);
				level_complete_text.SetActive(true);
			}
		}
		
		
		
		
		
	}
	
	
	
	
}
