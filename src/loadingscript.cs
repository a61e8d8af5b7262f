using UnityEngine;

public class loadingscript : MonoBehaviour {
	private string leveltobeloaded;
	// Use this for initialization
	void Start () {
		leveltobeloaded=PlayerPrefs.GetString("leveltoload");
		// The loading scene stays on screen for two seconds before the next scene loads.
		Invoke("loadlevel",2.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void loadlevel(){
		PlayerPrefs.SetInt("gamestart",1);
		// A level started from here counts its passenger drop-offs from zero.
		passenger_stop_manage.passenger_done=0;
		Application.LoadLevel(leveltobeloaded);
	}
}
