using UnityEngine;

public class tyremove : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		// The wheel turns 100 degrees per frame, so its spin speed follows the frame rate.
		transform.Rotate(100,0,0);
	
	}
}
