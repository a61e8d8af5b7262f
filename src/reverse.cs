/*
 * Moves the bus chosen in Start backward each frame while a UI button is held, with pointer events
 * setting and clearing the held flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class reverse : MonoBehaviour, IEventSystemHandler
{
	public bool buttonHeld;
	public GameObject playercar1,playercar2,playercar3,playercar4,playercar5;
	public GameObject bus;
    public void pressed1(BaseEventData eventData)
    {
        buttonHeld = true;
    }

    public void notpressed1(BaseEventData eventData)
    {
        buttonHeld = false;
    }
		// Use this for initialization
		void Start ()
		{
		string selectedbus = PlayerPrefs.GetString("selectedbus");
		// When the saved name matches none of these, bus keeps its Inspector value.
		if (selectedbus.Equals("bus1"))
		{

			bus = playercar1;

		}
		if (selectedbus.Equals("bus2"))
		{
			bus = playercar2;
		}
		if (selectedbus.Equals("bus3"))
		{
			
			
			bus = playercar3;
		}
		if (selectedbus.Equals("bus4"))
		{
			
			
			bus = playercar4;
		}
		if (selectedbus.Equals("bus5"))
		{
			
			
			bus = playercar5;
		}


		}

    public void Update()
    {

	    if (buttonHeld)
        {
			// Speed is 10 units per second, so a 0.02 s frame moves the bus 0.2 units along its
			// local back axis.
			bus.transform.Translate(Vector3.back * 10f * Time.deltaTime);
        }

        else
        {
			bus.transform.Translate(0, 0, 0);
        }

    }
}
