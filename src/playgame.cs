using UnityEngine;

public class playgame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Runs once each time this scene loads, so an interstitial is requested on every visit.
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		
		Heyzap.HZInterstitialAd.Fetch ();
		Heyzap.HZInterstitialAd.Show ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnMouseDown(){
		
		Application.LoadLevel("bus_selection");
	}
}
