/*
 * While the button is held (set by pressed1, cleared by notpressed1), Update writes -1 to "move"
 * every frame. Releasing stops the writes but leaves the value.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class LeftMovement : MonoBehaviour , IEventSystemHandler 
{
	
	public bool buttonHeld;
	// Use this for initialization
	public float maxSpeed = 10f;
	
	public void pressed1(BaseEventData eventData)
	{
		buttonHeld=true;
		
	}
	public void notpressed1(BaseEventData eventData)
	{
		buttonHeld=false;
		
	}
	void Start () 
	{
		
	
		
	}
	public void Update()
	{
		if(buttonHeld==true)
		{
			PlayerPrefs.SetFloat("move",-1f);
		}
	}
}
