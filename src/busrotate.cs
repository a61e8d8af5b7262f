using UnityEngine;

/// <summary>
/// Spins the showroom bus about its vertical axis each frame.
/// </summary>
public class busrotate : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed one degree per frame, so spin speed depends on frame rate.
		transform.Rotate(0,-1,0);
	}
}
