using UnityEngine;
using UnityEngine.UI;


public class postext : MonoBehaviour {
	private Text Carpostext;
	public Text laptext;
	// Use this for initialization
	void Start ()
	{
		Carpostext = GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {
		int playerpos=PlayerPrefs.GetInt("playercar");
		// The lap is stored as a string and shown exactly as saved.
		string currentlap=PlayerPrefs.GetString("lap");
		laptext.text=currentlap;
		Carpostext.text=""+playerpos;
	}
}
