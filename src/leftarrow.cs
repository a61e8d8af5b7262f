/*
 * Steps a vehicle preview backward through five objects on each click, showing either the select
 * button or a lock overlay with the matching lock text. Start reads the saved level once, Update
 * turns it into unlock flags every frame, and OnMouseDown reads those flags to choose the overlay.
 * The first vehicle needs no unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class leftarrow : MonoBehaviour {
	public GameObject rytarrow;
	public GameObject leftarr;
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public GameObject bus4;
	public GameObject bus5;
	public GameObject selectbtn;
	public GameObject jeep2lock;
	public GameObject lock2text;
	public GameObject lock3text;
	public GameObject lock4text;
	public GameObject lock5text;
	public Text locktext;
	public int valueforlock;
	/// <summary>
	/// Read once in Start; PlayerPrefs returns 0 when the key is absent, and 0 unlocks nothing.
	/// </summary>
	private int savedlevel;
	private bool isbusselected;
	private bool iscar2unlocked;
	private bool iscar3unlocked;
	private bool iscar4unlocked;
	private bool iscar5unlocked;
	// Use this for initialization
	void Start () {
		savedlevel=PlayerPrefs.GetInt("savedlevel");
		locktext=GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log(""+savedlevel);
		// Unlocks are cumulative: a saved level of N sets the flags for vehicles 2 through N, so 4
		// unlocks 2, 3 and 4. The shown code only ever sets these flags.
		if(savedlevel==2){
			iscar2unlocked=true;
		}
		if(savedlevel==3){
			iscar2unlocked=true;
			iscar3unlocked=true;
		}
		if(savedlevel==4){
			iscar2unlocked=true;
			iscar3unlocked=true;
			iscar4unlocked=true;
		}
		if(savedlevel==5){
			iscar2unlocked=true;
			iscar3unlocked=true;
			iscar4unlocked=true;
			iscar5unlocked=true;
		}
	
	}
	public void OnMouseDown(){
		// The flag lets exactly one branch run per click; without it, moving from bus1 to bus5
		// would let the bus5 branch fire too and land on bus4.
		isbusselected=false;
		// Wrapping case: bus1 steps back to bus5, so the lock check uses vehicle 5's flag.
		if(bus1.activeInHierarchy && !isbusselected){
			if(iscar5unlocked==false){
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(true);
				selectbtn.SetActive(false);
				jeep2lock.SetActive(true);
				selectbtn.SetActive(false);
				bus1.SetActive(false);
				bus5.SetActive(true);
				isbusselected=true;
			}
			else{
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				jeep2lock.SetActive(false);
				selectbtn.SetActive(true);
				bus1.SetActive(false);
				bus5.SetActive(true);
				isbusselected=true;
			}
		}
		// Vehicle 1 has no lock, so stepping from bus2 onto bus1 always hides every overlay and
		// shows the select button.
		if(bus2.activeInHierarchy && !isbusselected){
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				jeep2lock.SetActive(false);
				selectbtn.SetActive(true);
			bus2.SetActive(false);
			bus1.SetActive(true);
			isbusselected=true;
		}
		// Each branch checks the flag of the vehicle it is about to show: with saved level 3,
		// stepping from bus4 to bus3 shows the select button, while stepping from bus5 to bus4
		// shows lock4text.
		if(bus3.activeInHierarchy && !isbusselected){
			if(iscar2unlocked==false){
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				lock2text.SetActive(true);
				selectbtn.SetActive(false);
				jeep2lock.SetActive(true);
				bus3.SetActive(false);
				bus2.SetActive(true);
				isbusselected=true;
			}
			else{
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				jeep2lock.SetActive(false);
				selectbtn.SetActive(true);
				bus3.SetActive(false);
				bus2.SetActive(true);
				isbusselected=true;
			}
		}
		if(bus4.activeInHierarchy && !isbusselected){
			if(iscar3unlocked==false){
				lock2text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				lock3text.SetActive(true);
				selectbtn.SetActive(false);
				jeep2lock.SetActive(true);
				bus4.SetActive(false);
				bus3.SetActive(true);
				isbusselected=true;
			}
			else{
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				jeep2lock.SetActive(false);
				selectbtn.SetActive(true);
				bus4.SetActive(false);
				bus3.SetActive(true);
				isbusselected=true;
			}
		}
		if(bus5.activeInHierarchy && !isbusselected){
			if(iscar4unlocked==false){
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock5text.SetActive(false);
				lock4text.SetActive(true);
				selectbtn.SetActive(false);
				jeep2lock.SetActive(true);
				bus5.SetActive(false);
				bus4.SetActive(true);
				isbusselected=true;
			}
			else{
				lock2text.SetActive(false);
				lock3text.SetActive(false);
				lock4text.SetActive(false);
				lock5text.SetActive(false);
				jeep2lock.SetActive(false);
				selectbtn.SetActive(true);
				bus5.SetActive(false);
				bus4.SetActive(true);
				isbusselected=true;
			}
		}
	}
}
