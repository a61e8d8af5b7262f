/*
 * Flashes the red and blue light groups in a 12-step cycle and keeps the attached audio on. Update
 * sets Active at the start of each frame before the check.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoliceLights : MonoBehaviour {
	public Light[] RedLights;
	public Light[] BlueLights;
	private float timer;
	private int lightNum;
	private enum LightsMode
	{
		Active = 1,Inactive = 2
	}
	public float time=20;
	private LightsMode lightsMode=LightsMode.Inactive;
	
	private void Update()
	{
		
		lightsMode = LightsMode.Active;
		
		if(lightsMode == LightsMode.Active)
		{
			// The timer falls from 1 to 0 at "time" per second. With 20, each step lasts 0.05 s
			// and a full cycle 0.6 s. The first frame starts at 0, moving lightNum to 1.
			timer = Mathf.MoveTowards(timer,0,Time.deltaTime*time);
			
			audio.enabled = true;
			
			if(timer == 0)
			{
				lightNum++;
				if(lightNum > 12)
					lightNum = 1;
				timer = 1;
				
				
			}
			
			if(lightNum == 1 || lightNum == 3)
			{
				foreach(Light light in RedLights)
					light.enabled = true;
				
				foreach(Light light in BlueLights)
					light.enabled = false;
			}
			
			
			
			if(lightNum == 5 || lightNum == 7)
			{
				foreach(Light light in BlueLights)
					light.enabled = true;
				
				foreach(Light light in RedLights)
					light.enabled = false;
			}
			
			// Steps 9 to 12 match no branch, so the all-off state from step 8 holds as a pause:
			// red, off, red, off, blue, off, blue, off, then a pause.
			if(lightNum == 2 || lightNum == 4 || lightNum == 6 || lightNum == 8)
			{
				foreach(Light light in BlueLights)
					light.enabled = false;
				
				foreach(Light light in RedLights)
					light.enabled = false;
			}
			
		}
		else
		{
			audio.enabled = false;
			
			foreach(Light light in BlueLights)
				light.enabled = false;
			
			foreach(Light light in RedLights)
				light.enabled = false;
		}
		
	}
}
