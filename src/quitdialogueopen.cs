using UnityEngine;

public class quitdialogueopen : MonoBehaviour {
	public GameObject exitdialoguebox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Audio is unpaused every frame while this is active.
		AudioListener.pause=false;
		
		// GetKey stays true while the key is held. Activating the dialog again has no further
		// effect.
		if(Input.GetKey(KeyCode.Escape)){
			
			exitdialoguebox.SetActive(true);
			
		}
	}
}
