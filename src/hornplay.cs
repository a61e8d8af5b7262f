using UnityEngine;

/// <summary>
/// Plays the horn clip once on click.
/// </summary>
public class hornplay : MonoBehaviour {
	public GameObject hornobject;
	public AudioClip sound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		// PlayOneShot lets repeat clicks overlap rather than restart.
		hornobject.audio.PlayOneShot(this.sound);
	}
}
