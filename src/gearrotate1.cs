using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a UI gear one degree counter-clockwise each frame.
/// </summary>
public class gearrotate1 : MonoBehaviour {
	Image  gear1;
	// Use this for initialization
	void Start () {
		gear1 = GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		gear1.transform.Rotate(0, 0, 1);
	
	}
}
