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
		Carpostext.text=""+playerpos;
	}
}
