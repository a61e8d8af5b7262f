using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a UI gear one degree clockwise each frame.
/// </summary>
public class gear2roate : MonoBehaviour {
	Image  gear2;
	// Use this for initialization
	void Start () {
		gear2 = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		gear2.transform.Rotate(0, 0, -1);
	}
}
