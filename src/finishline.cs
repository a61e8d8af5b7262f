/*
 * Runs one race level: on start it records level progress, activates the bus chosen in PlayerPrefs
 * and hides opponents knocked out in earlier levels, then each frame reads positions and flags
 * that other scripts write to PlayerPrefs. Once the finish flag is 1 and at least 16 rings are
 * counted, it freezes time and shows either the lose screen, when the player's place is lastposnum
 * or worse, or the win screen with the opponent that came in at lastposnum. That opponent is
 * stored as state 1 so the next level's Start hides it, and its number goes to carelim.
 */
using UnityEngine;

public class finishline : MonoBehaviour {
	public GameObject ringtxt;
	public GameObject carwall;
	public GameObject finishlinee;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	public int lastposnum;
	public int levelnum;
	public GameObject levelwinGUI;
	public GameObject levelloseGUI;
	public GameObject car1image;
	public GameObject car2image;
	public GameObject car3image;
	public GameObject car4image;
	public GameObject car5image;
	/// <summary>
	/// Set once the outcome is decided so that the lose screen and the car checks in Update act
	/// only once per level; Start clears it.
	/// </summary>
	private bool iscarwin;
	public int count;
	public GameObject exitGUI;
	public GameObject pausemenu;
	// Use this for initialization
	void Start () {
		Debug.Log ("level_num" + PlayerPrefs.GetInt ("savedlevel"));
		count = 0;
		iscarwin = false;
		// Reset because the result screens in Update set timeScale to 0, and that global value
		// carries over into a newly loaded level.
		Time.timeScale = 1;
		AudioListener.pause=false;
		// Reaching levels 2 to 5 saves them unless a higher level is saved; level 1 is never saved here.
		if (levelnum == 2 && PlayerPrefs.GetInt ("savedlevel") < 2) {
			PlayerPrefs.SetInt ("savedlevel", 2);
		}
		if (levelnum == 3 && PlayerPrefs.GetInt ("savedlevel") < 3) {
			PlayerPrefs.SetInt ("savedlevel", 3);
		}
		if (levelnum == 4 && PlayerPrefs.GetInt ("savedlevel") < 4) {
			PlayerPrefs.SetInt ("savedlevel", 4);
		}
		if (levelnum == 5 && PlayerPrefs.GetInt ("savedlevel") < 5) {
			PlayerPrefs.SetInt ("savedlevel", 5);
		}
		string selectedbus = PlayerPrefs.GetString ("selectedbus");
		
		
		// Exactly one bus is left active when selectedbus is bus1 to bus5; any other value leaves
		// all five as they are in the scene.
		if (selectedbus.Equals ("bus1")) {
			
			playercar1.SetActive (true);
			playercar2.SetActive (false);
			playercar3.SetActive (false);
			playercar4.SetActive (false);
			playercar5.SetActive (false);
		}
		if (selectedbus.Equals ("bus2")) {
			
			playercar2.SetActive (true);
			playercar1.SetActive (false);
			playercar3.SetActive (false);
			playercar4.SetActive (false);
			playercar5.SetActive (false);
		}
		if (selectedbus.Equals ("bus3")) {
			
			playercar3.SetActive (true);
			playercar2.SetActive (false);
			playercar1.SetActive (false);
			playercar4.SetActive (false);
			playercar5.SetActive (false);
		}
		if (selectedbus.Equals ("bus4")) {
			
			playercar4.SetActive (true);
			playercar3.SetActive (false);
			playercar2.SetActive (false);
			playercar1.SetActive (false);
			playercar5.SetActive (false);
		}
		if (selectedbus.Equals ("bus5")) {
			
			playercar5.SetActive (true);
			playercar4.SetActive (false);
			playercar3.SetActive (false);
			playercar2.SetActive (false);
			playercar1.SetActive (false);
		}

		// Level 1 starts a new run, so every opponent is brought back.
		if (levelnum == 1) {
			PlayerPrefs.SetInt ("car1state", 0);
			PlayerPrefs.SetInt ("car2state", 0);
			PlayerPrefs.SetInt ("car3state", 0);
			PlayerPrefs.SetInt ("car4state", 0);
			PlayerPrefs.SetInt ("car5state", 0);
		}

		// A state of 1 means that opponent was knocked out in an earlier level, so it is removed
		// from this race.
		if (levelnum > 1) {
			int car1state = PlayerPrefs.GetInt ("car1state");
			int car2state = PlayerPrefs.GetInt ("car2state");
			int car3state = PlayerPrefs.GetInt ("car3state");
			int car4state = PlayerPrefs.GetInt ("car4state");
			int car5state = PlayerPrefs.GetInt ("car5state");

			if (car1state == 1) {
				car1.SetActive (false);
			}
			if (car2state == 1) {
				car2.SetActive (false);
			}
			if (car3state == 1) {
				car3.SetActive (false);
			}
			if (car4state == 1) {
						
				car4.SetActive (false);
			}
			if (car5state == 1) {
				car5.SetActive (false);
			}
		}
		// Clears the finish flag so Update waits for this race to end instead of acting on a value
		// saved by the previous level.
		PlayerPrefs.SetInt ("finish", 0);

		 


	}
		
	
	void Update () {
		int ring_state = PlayerPrefs.GetInt ("rings");
		int carfinish = PlayerPrefs.GetInt ("finish");
		int car1pos = PlayerPrefs.GetInt ("car1pos");
		int car2pos = PlayerPrefs.GetInt ("car2pos");
		int car3pos = PlayerPrefs.GetInt ("car3pos");
		int car4pos = PlayerPrefs.GetInt ("car4pos");
		int car5pos = PlayerPrefs.GetInt ("car5pos");
		int playerpos = PlayerPrefs.GetInt ("playercar");

	


	

		Debug.Log ("ring state  : "+ring_state);
		// Positions are arrival counts capped at 6. Example with lastposnum 6: player at 3 and
		// car2 at 6 gives the win screen, car2state 1 and carelim 2.
		if (carfinish == 1 && ring_state >=16) {
			// Checked before the opponents: a losing player sets iscarwin, so no opponent is
			// knocked out in that race.
			if (playerpos >= lastposnum) {
				Time.timeScale = 0;			
				if(iscarwin==false){
					levelloseGUI.SetActive (true);
					
					iscarwin=true;
			
				}
				PlayerPrefs.SetInt ("carelim", 6);
			}
			// The iscarwin guard lets only the first matching car, in order 1 to 5, be knocked
			// out.
			if (car1pos == lastposnum&&iscarwin==false) {
				PlayerPrefs.SetInt ("ads", 1);
				iscarwin=true;
				Time.timeScale = 0;
				levelwinGUI.SetActive (true);
				car1image.SetActive (true);
				PlayerPrefs.SetInt ("car1state", 1);
				PlayerPrefs.SetInt ("carelim", 1);
			} 

			if (car2pos == lastposnum&&iscarwin==false) {
				PlayerPrefs.SetInt ("ads", 1);
				iscarwin=true;
				Time.timeScale = 0;
				levelwinGUI.SetActive (true);
				car2image.SetActive (true);
				PlayerPrefs.SetInt ("car2state", 1);
				PlayerPrefs.SetInt ("carelim", 2);
			}
			
			if (car3pos == lastposnum&&iscarwin==false) {
				iscarwin=true;
				PlayerPrefs.SetInt ("ads", 1);
				Time.timeScale = 0;
				levelwinGUI.SetActive (true);
				car3image.SetActive (true);
				PlayerPrefs.SetInt ("car3state", 1);
				PlayerPrefs.SetInt ("carelim", 3);
			}
			
			if (car4pos == lastposnum&&iscarwin==false) {
				PlayerPrefs.SetInt ("ads", 1);
				iscarwin=true;
				Time.timeScale = 0;
				levelwinGUI.SetActive (true);
				car4image.SetActive (true);
				PlayerPrefs.SetInt ("car4state", 1);
				PlayerPrefs.SetInt ("carelim", 4);
			}
			
			if (car5pos == lastposnum&&iscarwin==false) {
				PlayerPrefs.SetInt ("ads", 1);
				iscarwin=true;
				Time.timeScale = 0;
				levelwinGUI.SetActive (true);
				car5image.SetActive (true);
				PlayerPrefs.SetInt ("car5state", 1);
				PlayerPrefs.SetInt ("carelim", 5);
			}
			ringtxt.SetActive (false);

			Debug.Log("car to eliminate : "+PlayerPrefs.GetInt ("carelim"));

			// Neither flag is cleared in this branch, so these calls are reached again on each
			// later frame in which both conditions still hold.
			Heyzap.HZInterstitialAd.Fetch ();
			Heyzap.HZInterstitialAd.Show ();
		} else if (ring_state < 16 && carfinish == 1) {

			ringtxt.SetActive (true);
		}


	}
	


	
}
