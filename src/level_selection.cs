using UnityEngine;

public class level_selection : MonoBehaviour {
	public string levelname;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		// The loading scene reads this key back to learn which level was picked.
		PlayerPrefs.SetString("leveltoload",levelname);
		Application.LoadLevel("loadinglevel");
	}
}
