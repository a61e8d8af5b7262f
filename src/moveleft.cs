/*
 * While the button is held, writes -1 to the "move" PlayerPrefs key every frame; releasing only
 * clears the flag and writes nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class moveleft : MonoBehaviour, IEventSystemHandler {
	public bool buttonHeld;
	public float maxSpeed=10f;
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
	
	}
	public void Update(){
		if(buttonHeld)
		{
			PlayerPrefs.SetFloat("move",-1);
			
		}
		
		
		
	}
}
