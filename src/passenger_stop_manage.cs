/*
 * Runs a passenger pickup and drop-off for a bus route level. Start picks the active bus body and
 * its entrance and exit points and points the GPS arrow at the stand. Update watches the four
 * wheels of each bus: parking fully on the stand starts boarding, parking fully on stop1 starts
 * the drop-off coroutine. OnTriggerEnter counts boarders and releases the bus when the group is
 * full; waitonstop finishes the level or reveals the next group.
 */
using UnityEngine;
using System.Collections;

public class passenger_stop_manage : MonoBehaviour {
	public int noofpassengers;
	public GameObject Bus2;
	public GameObject Bus;
	public GameObject passengeronstop;
	public GameObject passengertoexit;
	/// <summary>
	/// These statics outlive scene reloads and are shared by a level's passenger groups. Start resets
	/// islevelcompleted and isexit; passcount is reset at each boarding and passenger_done at the
	/// last drop-off, or where a run starts again (restartlevel, loadingscript).
	/// </summary>
	public static int passcount=0;
	/// <summary>
	/// Set to 1 when a passenger boards and back to 0 after the drop-off.
	/// </summary>
	public static int issit;
	public WheelCollider mywc;
	public WheelCollider mywc2;
	public WheelCollider mywc3;
	public WheelCollider mywc4;
	public WheelCollider mywc5;
	public WheelCollider mywc6;
	public WheelCollider mywc7;
	public WheelCollider mywc8;
	public GameObject exitpoint;
	public GameObject exitpoint1;
	public GameObject exitpoint2;
	Animator anim;
	GameObject bus_Main_body;
	public GameObject bus2_body;
	public GameObject stop1;
	FollowTarget passengerfollow;
	public static bool isexit;
	public GameObject stopstand;
	public GameObject entrancepoint;
	public GameObject entrancepoint1;
	public GameObject entrancepoint2;
	public GameObject levelcompleteGUI;
	public GameObject levelcompletetext;
	public int totalpassenger;
	public static int passenger_done;
	public static bool islevelcompleted;
	public GameObject nextpassneger;
	public GameObject nextpassnegercharacter;
	public GameObject cureentstoppassneger;
	
	private string busname;
	// Use this for initialization
	void Start () {
		busname=PlayerPrefs.GetString("selectedbus");
		
		if(busname.Equals("bus1")){
			Bus.SetActive(true);
			Bus2.SetActive(false);
			entrancepoint=entrancepoint1;
			
			exitpoint=exitpoint1;
		}
		
		if(busname.Equals("bus2")){
			Bus2.SetActive(true);
			Bus.SetActive(false);
			
			entrancepoint=entrancepoint2;
			
			
			
			exitpoint=exitpoint2;
			bus_Main_body=bus2_body;
		}
		
		ArrowGPS.target = stopstand;
		islevelcompleted = false;
		isexit=false;
		anim=GetComponent<Animator>();
		// Taken from the waiting passenger and enabled once the bus parks on the stand.
		passengerfollow=passengeronstop.GetComponent<FollowTarget>();
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		WheelHit myhit;
		WheelHit myhit1;
		WheelHit myhit2;
		WheelHit myhit3;
		// The first wheel group belongs to Bus and the second to Bus2; all four wheels of a group
		// must be grounded before either branch runs.
		if(mywc.GetGroundHit(out myhit) && mywc2.GetGroundHit(out myhit1) && mywc3.GetGroundHit(out myhit2) && mywc4.GetGroundHit(out myhit3)){
			// Boarding runs every frame the bus sits on the stand, until OnTriggerEnter hides the
			// stand and the wheels no longer hit it.
			if (myhit.collider.gameObject==stopstand && myhit1.collider.gameObject==stopstand && 
				myhit2.collider.gameObject==stopstand && myhit3.collider.gameObject==stopstand && !isexit){
				passcount=0;
				timeleft.islevelfailed=true;
				stop1.SetActive(true);
				anim.SetFloat("iswalk",2);
				passengerfollow.enabled=true;
				Bus.rigidbody.isKinematic=true;
				Debug.Log("stand");
			}
			// stop1 is activated by the boarding branch, and the coroutine hides it again, which
			// ends this branch.
			if (myhit.collider.gameObject==stop1 && myhit1.collider.gameObject==stop1 && 
				myhit2.collider.gameObject==stop1 && myhit3.collider.gameObject==stop1 && !isexit){
				
				Bus.rigidbody.isKinematic=true;
				anim.SetFloat("iswalk",1);
				timeleft.islevelfailed=true;
				StartCoroutine(waitonstop());
				Debug.Log("exit");
			}
			
			
			
		}
		WheelHit myhit4;
		WheelHit myhit5;
		WheelHit myhit6;
		WheelHit myhit7;
		if(mywc5.GetGroundHit (out myhit4) && mywc6.GetGroundHit(out myhit5) && mywc7.GetGroundHit(out myhit6) && mywc8.GetGroundHit(out myhit7)){
			if (myhit4.collider.gameObject==stopstand && myhit5.collider.gameObject==stopstand && 
				myhit6.collider.gameObject==stopstand && myhit7.collider.gameObject==stopstand && !isexit){
				passcount=0;
				timeleft.islevelfailed=true;
				stop1.SetActive(true);
				anim.SetFloat("iswalk",2);
				passengerfollow.enabled=true;
				Bus2.rigidbody.isKinematic=true;
				Debug.Log("stand");
			}
			
			if (myhit4.collider.gameObject==stop1 && myhit5.collider.gameObject==stop1 && 
				myhit6.collider.gameObject==stop1 && myhit7.collider.gameObject==stop1 && !isexit){
				
				Bus2.rigidbody.isKinematic=true;
				anim.SetFloat("iswalk",1);
				timeleft.islevelfailed=true;
				StartCoroutine(waitonstop());
				Debug.Log("exit");
			}
			
		}
		
	}
	/// <summary>
	/// After a one-second pause, spawns the leaving passenger at the exit point, unfreezes both
	/// buses and sets isexit so neither parking branch runs until the next boarding clears it.
	/// </summary>
	IEnumerator waitonstop(){
		yield return new WaitForSeconds(1);
		Instantiate(passengertoexit,exitpoint.transform.position,exitpoint.transform.rotation);
		stop1.SetActive(false);
		// The flag is cleared just above with no yield in between, so the completion check depends
		// only on passenger_done reaching totalpassenger. With totalpassenger 3, the third drop-off
		// shows the complete screen.
		timeleft.islevelfailed=false;
		Bus.rigidbody.isKinematic=false;
		Bus2.rigidbody.isKinematic=false;
		issit=0;
		isexit=true;
		// With totalpassenger 3, drop-offs one and two take the else branch and reveal the next
		// group after another second.
		passenger_done=passenger_done+1;
		Debug.Log(""+passenger_done);
		if(passenger_done==totalpassenger && !timeleft.islevelfailed){
			timeleft.islevelfailed=true;
			levelcompleteGUI.SetActive(true);
			levelcompletetext.SetActive(true);
			// The counter is reset here for the next run.
			passenger_done=0;
		}else{
			yield return new WaitForSeconds(1);
			nextpassneger.SetActive(true);
			nextpassnegercharacter.SetActive(true);
			
			
			// Retargeting the arrow sends the player to the next group's stop.
			ArrowGPS.target = nextpassneger;
			
			cureentstoppassneger.SetActive(false);
			
		}
		
		
	}
	
	/// <summary>
	/// Reacts only when the other collider is the entrance point chosen for the active bus in
	/// Start.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject==entrancepoint){
			
			passcount=passcount+1;
			
			Debug.Log("passenger enter");
			
			issit=1;
			passengeronstop.SetActive(false);
			
			
			// Hiding the stand ends the boarding branch in Update, and clearing isexit lets the
			// stop1 drop-off branch run once the bus arrives there.
			stopstand.SetActive(false);
			isexit=false;
			// With noofpassengers 2, the first entry only counts and the second releases the bus
			// and points the arrow at stop1.
			if(noofpassengers==passcount){
				
				Bus.rigidbody.isKinematic=false;
				Bus2.rigidbody.isKinematic=false;
				
				
				
				ArrowGPS.target = stop1;
				
				
				
				
				
				timeleft.islevelfailed=false;
				
			}
			
		}
	}
	
	
	
	
	
	
	
	
	
	
}
