/*
 * While the on-screen Right repeat button is held, OnGUI sets a flag that Update uses to move the
 * object.
 */
using UnityEngine;

public class rightturn : MonoBehaviour {

	private bool isMoving;
	void OnGUI()
	{
		isMoving = GUI.RepeatButton( new  Rect( 100, 15, 50, 50 ), "Right" );
	}

	void Update () 
	{
			if ( isMoving )
				transform.position += new Vector3( 1.0f, 0.0f, 0.1f ) * Time.deltaTime;
	}
}
