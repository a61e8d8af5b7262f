using UnityEngine;

public class moreapps : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		// Opens the store page outside the game.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}
}
