/*
 * Runs a countdown from the inspector time and shows it as minutes:seconds. Below zero it fails
 * the level: it shows the panel with the failed text and no next button, pauses audio and freezes
 * time. The static failed flag also stops timer's clock.
 */
using UnityEngine;
using UnityEngine.UI;
public class timeleft : MonoBehaviour {

	public static bool islevelfailed;
	public Text timerLabel;           
	public GameObject levelfailedtext;
	public GameObject levelcompleteGUI;
	public GameObject levelcomplete_nexylevelbtn;
	public float time;
	public static GameObject nextbtn;
	int minutes;
	int seconds;
	int wholeseconds;

	void Start () 
	{
		islevelfailed = false;
		nextbtn=levelcomplete_nexylevelbtn;
	}
	
	void Update () 
	{
	// minutes and seconds use the previous frame's wholeseconds, so the label lags one frame.
	if(!islevelfailed){
			time -= Time.deltaTime;
			minutes = wholeseconds/60; 
			seconds = wholeseconds % 60;}
		if(wholeseconds>= 0 && !islevelfailed)
		{

			wholeseconds=(int)time;
			timerLabel.text = string.Format("{0:0}:{1:00}", minutes, seconds);
		}
		// Because the int cast truncates toward zero (-0.5 becomes 0), wholeseconds turns negative
		// only once time reaches -1.
		if(wholeseconds<0 && !islevelfailed)
		{
			islevelfailed=true;
			levelcompleteGUI.SetActive(true);
			levelfailedtext.SetActive(true);
			levelcomplete_nexylevelbtn.SetActive(false);
			AudioListener.pause = true;
			Time.timeScale =0;
		}
	}
}
