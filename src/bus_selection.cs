using UnityEngine;

/// <summary>
/// The showroom's select button: stores the bus whose preview is active and loads the next scene.
/// </summary>
public class bus_selection : MonoBehaviour {
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public GameObject bus4;
	public GameObject bus5;
	public string levelname;

	public void OnMouseDown(){
		// The level scenes read this key back to pick the bus to drive.
		if(bus1.activeInHierarchy){
			PlayerPrefs.SetString("selectedbus","bus1");
		}
		if(bus2.activeInHierarchy){
			PlayerPrefs.SetString("selectedbus","bus2");
		}
		if(bus3.activeInHierarchy){
			PlayerPrefs.SetString("selectedbus","bus3");
		}
		if(bus4.activeInHierarchy){
			PlayerPrefs.SetString("selectedbus","bus4");
		}
		if(bus5.activeInHierarchy){
			PlayerPrefs.SetString("selectedbus","bus5");
		}
		Application.LoadLevel(levelname);
	}
}
