/*
 * Clicking shows an interstitial ad, restores time scale and audio and hides the pause menu;
 * nextlevel shows an ad and loads the scene named by levelname.
 */
using UnityEngine;

public class resume : MonoBehaviour {
	public GameObject pausemenu;
	public string levelname;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
			Heyzap.HZInterstitialAd.Fetch ();
			Heyzap.HZInterstitialAd.Show ();
		Time.timeScale = 1;
		AudioListener.pause=false;
		
		pausemenu.SetActive(false);
	}
	public void nextlevel(){
			Heyzap.HZInterstitialAd.Fetch ();
			Heyzap.HZInterstitialAd.Show ();
		Application.LoadLevel (levelname);
	}
}
