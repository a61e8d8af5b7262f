using UnityEngine;

/// <summary>
/// Hides the assigned dialog when this object is clicked.
/// </summary>
public class close_dialogue : MonoBehaviour {
	public GameObject dialogbox;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// OnMouseDown needs a collider on this object to fire.
	/// </summary>
	public void OnMouseDown(){
		dialogbox.SetActive (false);
	}
}
