/*
 * Counts elapsed time upward and shows minutes, seconds and hundredths, stopping once timeleft
 * marks the level failed.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {

public Text timerLabel;
	int minutes;
	int seconds;
	float fraction;
	float time;
	int wholeseconds;
	void Update () 
	{
		if(!timeleft.islevelfailed){
		time += Time.deltaTime;
		wholeseconds=(int)time;
		minutes = wholeseconds/60; 
		seconds = wholeseconds % 60;
		// Hundredths of a second: at 12.3456 s this gives 34.56, shown as 035.
		fraction = (time * 100) % 100;
		
		
		timerLabel.text = string.Format("{0:00} : {1:00} : {2:000}", minutes, seconds, fraction);
		}
	}
}
