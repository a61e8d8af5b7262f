using UnityEngine;

public class playermove : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float x;
		x=UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");
		
		// The raw axis value is applied as distance per frame along local z.
		transform.Translate(0,0,x);
	}
}
