using UnityEngine;

public class quitgame : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void exitgame(){
		// Application.Quit does nothing in the editor.
		Application.Quit();
	}
}
