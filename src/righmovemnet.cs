/*
 * Writes 1 to the "move" preference while this button is held, and 0 only when both it and btn2's
 * moveleft component are released.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class righmovemnet : MonoBehaviour, IEventSystemHandler
{
    private bool buttonHeld;
	public Button btn2;
	private moveleft leftbutton;

    public float maxSpeed = 10f;

    public void pressed(BaseEventData eventData)
    {
        buttonHeld = true;
    }

    public void notpressed(BaseEventData eventData)
    {
        buttonHeld = false;
    }

	// Use this for initialization
	void Start () {
		leftbutton = btn2.GetComponent<moveleft> ();
	}
	
	// Update is called once per frame
	public void Update() {

	
		if (buttonHeld) {
			PlayerPrefs.SetFloat("move",1f);
		}
		// Requiring both releases keeps this from clearing a value set while the left button is
		// held.
		if ((leftbutton.buttonHeld == false) &&(buttonHeld == false)) 
		{
			PlayerPrefs.SetFloat("move",0f);
			
		}


	}
        
}
