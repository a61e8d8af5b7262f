using UnityEngine;
using System.Text.RegularExpressions;

public class Next_level : MonoBehaviour {
	public string Next_level_name;
	private int levelnum;
	// Use this for initialization
	void Start () 
	{
	
		// Splits on runs of non-digits, and the last number wins. "Level12" gives 12. A name with
		// no digits leaves levelnum at 0.
		string[] strArray = Regex.Split(Next_level_name ,@"\D+");
		foreach(string s in strArray)
		{
			int number;
			if (int.TryParse(s,out number)) 
			{
				Debug.Log (s);
				levelnum=number;
			}
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown()
	{
		Heyzap.HZInterstitialAd.Fetch();
		Heyzap.HZInterstitialAd.Show();
		// Levels above 5 set buslock to 1. All other levels, including 0, set it to 0.
		if (levelnum>5)
		{
			PlayerPrefs.SetInt("buslock",1);
		}
		else
		{
			PlayerPrefs.SetInt("buslock",0);
		}
		PlayerPrefs.SetInt("savedlevel",levelnum);
		Debug.Log ("levelname : "+Next_level_name);
	Application.LoadLevel (Next_level_name);


	}
}
