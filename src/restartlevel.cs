using UnityEngine;

public class restartlevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
			Heyzap.HZInterstitialAd.Fetch ();
			Heyzap.HZInterstitialAd.Show ();
		// Time.timeScale and AudioListener.pause are global and survive a scene load, so both are
		// reset before the reload. Otherwise a restart from pause would come back frozen.
		AudioListener.pause=false;
		Time.timeScale = 1;
		// The passenger drop-off count survives it too, and the restarted run counts from zero.
		passenger_stop_manage.passenger_done=0;
		Application.LoadLevel(Application.loadedLevelName);
	}
}
