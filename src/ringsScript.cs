/*
 * Tracks the player's trigger contacts: counts rings passed, marks the finish, and removes a
 * finish blocker. While the stored flight flag is 1, it also toggles kinematics over nonobj
 * objects and flags hits with obstacles or tagged cars. State passes through PlayerPrefs keys that
 * Start resets and Update rereads.
 */
using UnityEngine;

public class ringsScript : MonoBehaviour {
public GameObject flineblocker;
public GameObject finishblock;
int fly;
	int count;
	/// <summary>
	/// True while overlapping a ring, so a second ring entered during that overlap is not counted.
	/// </summary>
	bool isring;
	void Start () 
	{
	
		isring= false;
		
		PlayerPrefs.SetInt ("rings",0);
		count = 0;
		PlayerPrefs.SetInt ("isfly",0);
	}
	
	void Update () 
	{
	// Re-read every frame so flight state set elsewhere takes effect on the next trigger event.
	fly=	PlayerPrefs.GetInt ("isfly");
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag=="nonobj" && fly==1)
		{
			rigidbody.isKinematic=false;
		}
		if(other.gameObject.tag=="rings")
		{
			isring=true;

		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag=="nonobj"&& fly==1)
		{
			rigidbody.isKinematic=true;
		}
		if(other.gameObject.tag=="rings")
		{
			isring=false;
			
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="finishline")
		{
			PlayerPrefs.SetInt("finish",1);
			flineblocker.SetActive(false);
		}
		if(other.gameObject.tag=="rings"&& isring==false)
		{
			// The count is mirrored into the rings key, and each counted ring is recolored white.
			count++;
			PlayerPrefs.SetInt ("rings",count);
			other.gameObject.renderer.material.color = Color.white;
		}
		if(other.gameObject.tag=="finishdelter")
		{
			Destroy(other.gameObject);
			Destroy(finishblock);
		}
			if(other.gameObject.tag=="nonobj" && fly==1)
			{
			rigidbody.isKinematic=false;
			}
			if((other.gameObject.tag=="nonobj2" || other.gameObject.tag=="car1" || other.gameObject.tag=="car2"
		   || other.gameObject.tag=="car3" || other.gameObject.tag=="car4" || other.gameObject.tag=="car5") && fly==1)
		{
			// Sets the collide key that roadbtn polls to force the car out of flight.
			PlayerPrefs.SetInt("collide",1);
		}


	}
}
