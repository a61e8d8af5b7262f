/*
 * Runs a truck pick-up sequence through trigger points. Start holds car1 still with its camera
 * off. At a pick point the truck freezes, its rod appears, and physics and camera pass to car1. At
 * an exit point the truck freezes again, the view moves to the car-on-truck camera, and
 * car2ontruck is released to physics.
 */
using UnityEngine;

public class tracktercrash : MonoBehaviour {

public GameObject car1;
public GameObject car2ontruck;
public GameObject car1cam;
public GameObject car2cam;
public GameObject truckcam;
public GameObject truckrod;

public AudioClip crashsound;
public GameObject car1ontruckcam;
	
	void Start () 
	{
	
		car1.rigidbody.isKinematic=true;
		car1cam.SetActive(false);
	

	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="pickpoint")
		{
			truckrod.SetActive(true);
			gameObject.rigidbody.isKinematic=true;
			truckcam.SetActive(false);
			car1.rigidbody.isKinematic=false;
			car1cam.SetActive(true);
		}
		if(other.gameObject.tag=="exitpoint")
		{
	
			car1cam.SetActive(false);
			car2cam.SetActive(false);
			car1ontruckcam.SetActive(true);
			gameObject.rigidbody.isKinematic=true;
			car2ontruck.rigidbody.isKinematic=false;
			truckrod.SetActive(true);

		}

	}
}
