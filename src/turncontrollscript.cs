/*
 * Sets the left or right turn bools on the attached Animator from the horizontal input axis. At
 * exactly zero neither bool changes, so the last turn state holds.
 */
using UnityEngine;


public class turncontrollscript : MonoBehaviour {

	float turn;
	private Animator turnanim;

	void Start () 
	{
	turnanim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		turn = Input.GetAxis("Horizontal");


		if(turn > 0)
		{
			turnanim.SetBool("isleft",false);
			turnanim.SetBool("isright",true);
		}
		else if (turn < 0)
		{
			turnanim.SetBool("isright",false);
			turnanim.SetBool("isleft",true);
		
		}
	
	
	}
}
