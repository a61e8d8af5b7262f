/*
 * Drives the chosen vehicle forward while an on-screen button is held. Start picks one of five
 * cars from the "selectedbus" key.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class race : MonoBehaviour, IEventSystemHandler {
	public bool buttonHeld;
	
	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;
	public GameObject playercar4;
	public GameObject playercar5;
	public GameObject bus;
	public void pressed1(BaseEventData eventData)
	{
		buttonHeld=true;
	}
	
	public void notpressed1 (BaseEventData eventData)
	{
		buttonHeld=false;
	}
	// Use this for initialization
	void Start () {
		string busname=PlayerPrefs.GetString("selectedbus");
		
		if (busname.Equals("bus1")){
			bus=playercar1;
		}
		if (busname.Equals("bus2")){
			bus=playercar2;
		}
		if (busname.Equals("bus3")){
			bus=playercar3;
		}
		if (busname.Equals("bus4")){
			bus=playercar4;
		}
		if (busname.Equals("bus5")){
			bus=playercar5;
		}
	}
	
	public void Update (){
		if (buttonHeld)
		{
			// Scaling by Time.deltaTime makes this 10 units per second whatever the frame rate,
			// for example about 0.17 units per frame at 60 frames per second.
			bus.transform.Translate (Vector3.forward * 10 * Time.deltaTime);
		}
		else{
			bus.transform.Translate (0,0,0);
		}
	}
}
