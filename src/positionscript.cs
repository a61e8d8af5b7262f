using UnityEngine;
using UnityEngine.UI;

public class positionScript : MonoBehaviour {
	private Text Carpostext;
	// Use this for initialization
	void Start ()
	{
		Carpostext = GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {
		int playerpos=PlayerPrefs.GetInt("playercar");
		// The stored position is zero-based, so 0 is shown as "1".
		Carpostext.text=""+(playerpos+1);
	}
}
