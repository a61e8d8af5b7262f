/*
 * Steps a five-vehicle preview forward on each click, wrapping from the fifth back to the first,
 * and shows either a lock marker with that vehicle's lock text or the select button. Start reads
 * the saved level once, and Update turns it into unlock flags every frame. A click then reads
 * those flags and which bus object is active. Only one vehicle advances per click.
 */
using UnityEngine;

public class rightarrow : MonoBehaviour {

public GameObject rytarrow;
public GameObject leftarrow;
public GameObject bus1;
public GameObject bus2;
public GameObject bus3;
public GameObject bus4;
public GameObject bus5;
public GameObject selectbtn;
public GameObject jeep2lock;
/// <summary>
/// Read only in Start, so a level saved later while this component is alive is not picked up.
/// </summary>
int savedlevel;
public GameObject lock2text;
public GameObject lock3text;
public GameObject lock4text;
public GameObject lock5text;
public int valueforlock;
	/// <summary>
	/// Guards the chain of ifs in OnMouseDown. Without it, activating bus2 in the first block would
	/// let the second block advance again, and so on through to the wrap.
	/// </summary>
	bool  isbusselected;
	bool  iscar2unlocked;
	bool  iscar3unlocked;
	bool  iscar4unlocked;
	bool  iscar5unlocked;
	void Start () 
	{
	
		savedlevel = PlayerPrefs.GetInt("savedlevel");

	}



	void Update () 
	{
Debug.Log(""+savedlevel);
		// Only the exact values 2 to 5 set flags, and each level unlocks every vehicle up to its
		// number: level 4 sets cars 2, 3 and 4. Flags are never cleared, and any other value, such
		// as 1 or 6, sets none.
		if(savedlevel==2)
		{
			iscar2unlocked = true;
		}
		if(savedlevel==3)
		{
			iscar2unlocked = true;
			iscar3unlocked = true;
		}
		if(savedlevel==4)
		{
			iscar2unlocked = true;
			iscar3unlocked = true;
			iscar4unlocked = true;
		}
		if(savedlevel==5)
		{
			iscar2unlocked = true;
			iscar3unlocked = true;
			iscar4unlocked = true;
			iscar5unlocked = true;
		}
	
	}

	public void OnMouseDown()
	{
		// Reset on every click so exactly one of the following blocks can run.
		isbusselected=false;
	if(bus1.activeInHierarchy && !isbusselected)
		{
	// A locked next vehicle hides the other lock texts and the select button and shows the lock
	// marker with its own text.
	if(!iscar2unlocked){
						lock3text.SetActive(false);
						lock4text.SetActive(false);
						lock5text.SetActive(false);
						lock2text.SetActive(true);
						selectbtn.SetActive (false);
						jeep2lock.SetActive (true);
						bus1.SetActive (false);
						bus2.SetActive (true);
			isbusselected =true;
			}else{
						lock2text.SetActive(false);
					lock3text.SetActive(false);
					lock4text.SetActive(false);
					lock5text.SetActive(false);
						jeep2lock.SetActive (false);
						selectbtn.SetActive (true);
						bus1.SetActive (false);
						bus2.SetActive(true);
			isbusselected =true;
			}
		}

		if(bus2.activeInHierarchy && !isbusselected)
		{
			
			if(!iscar3unlocked){
						lock2text.SetActive(false);
						lock4text.SetActive(false);
						lock5text.SetActive(false);
						lock3text.SetActive(true);
						selectbtn.SetActive (false);
						jeep2lock.SetActive (true);
						bus2.SetActive (false);
						bus3.SetActive (true);
				isbusselected =true;
			}else{
						lock2text.SetActive(false);
					lock3text.SetActive(false);
					lock4text.SetActive(false);
					lock5text.SetActive(false);
						jeep2lock.SetActive (false);
						selectbtn.SetActive (true);
						bus2.SetActive (false);
						bus3.SetActive (true);
				isbusselected =true;
			}
		}

		if(bus3.activeInHierarchy && !isbusselected)
		{
			
			if(!iscar4unlocked){
						lock2text.SetActive(false);
						lock3text.SetActive(false);
						lock5text.SetActive(false);
						lock4text.SetActive(true);
						selectbtn.SetActive (false);
						jeep2lock.SetActive (true);
						bus3.SetActive (false);
						bus4.SetActive (true);
				isbusselected =true;
			}else{
						lock2text.SetActive(false);
					lock3text.SetActive(false);
					lock4text.SetActive(false);
					lock5text.SetActive(false);
						jeep2lock.SetActive (false);
						selectbtn.SetActive (true);
						bus3.SetActive (false);
						bus4.SetActive (true);
				isbusselected =true;
			}
		}

		if(bus4.activeInHierarchy && !isbusselected)
		{
			if(!iscar5unlocked){
						lock2text.SetActive(false);
						lock3text.SetActive(false);
						lock4text.SetActive(false);
						lock5text.SetActive(true);
						selectbtn.SetActive (false);
						jeep2lock.SetActive (true);
						bus4.SetActive (false);
						bus5.SetActive (true);
				isbusselected =true;
			}else{
						lock2text.SetActive(false);
					lock3text.SetActive(false);
					lock4text.SetActive(false);
					lock5text.SetActive(false);
						jeep2lock.SetActive (false);
						selectbtn.SetActive (true);
						bus4.SetActive (false);
						bus5.SetActive (true);
				isbusselected =true;
			}
		}
		// Wrapping to bus1 has no lock check, so the select button is always shown for it.
		if(bus5.activeInHierarchy && !isbusselected)
		{
					lock2text.SetActive(false);
					lock3text.SetActive(false);
					lock4text.SetActive(false);
					lock5text.SetActive(false);
						jeep2lock.SetActive (false);
						selectbtn.SetActive (true);
						bus5.SetActive (false);
						bus1.SetActive (true);
			isbusselected =true;
		}
	}


}
