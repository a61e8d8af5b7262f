/*
 * Records the order in which cars pass through flyingmode triggers and stores each car's place
 * under its own PlayerPrefs key, which the finish line reads. It also starts the fly animation and
 * fan spin of opponent cars.
 */
using UnityEngine;

public class flyingdetect : MonoBehaviour {
	 /// <summary>
	 /// Static, so all instances share one arrival counter: the first car to enter gets 1, the
	 /// second 2, up to a cap of 6.
	 /// </summary>
	 public static int count;
	private Animator anim;
	
	private Transform fan;
    private bool isfly;
	bool isstay;
	// Use this for initialization

	void Start () {
		// Objects tagged Player skip this setup, so they never spin a fan or use anim; each
		// opponent's Start resets the shared counter.
		if (this.gameObject.tag != "Player") {
						count = 0;
						isfly = false;
						fan = this.transform.GetChild (0);
						anim = GetComponent<Animator> ();
				}
	
	}
	
	// Update is called once per frame
		void Update () {
				if (isfly && this.gameObject.tag != "Player") {
						fan.Rotate(0, 200, 0);
				}
		}
		void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "flyingmode") {
				// A car already staying in the trigger does not count again.
				if(isstay==false)
							count++;
			if(count>=6){
				count=6;
			}
						if(this.gameObject.tag=="car1"){
							Debug.Log("car1 position : "+count);
							PlayerPrefs.SetInt ("car1pos", count);
						}
			if(this.gameObject.tag=="car2"){
				Debug.Log("car2 position : "+count);
				PlayerPrefs.SetInt ("car2pos", count);
			}
			if(this.gameObject.tag=="car3"){
				Debug.Log("car3 position : "+count);
				PlayerPrefs.SetInt ("car3pos", count);
			}
			if(this.gameObject.tag=="car4"){
				Debug.Log("car4 position : "+count);
				PlayerPrefs.SetInt ("car4pos", count);
			}
			if(this.gameObject.tag=="car5"){
				Debug.Log("car5 position : "+count);
				PlayerPrefs.SetInt ("car5pos", count);
			}
			if(this.gameObject.tag=="Player"){
				Debug.Log("player : "+count);
				PlayerPrefs.SetInt ("playercar", count);
			}
			if (this.gameObject.tag != "Player") {
							isfly = true;
							anim.SetBool ("fly", true);
					}
				}
	}
	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "flyingmode") {
						isstay=true;
				}
	}
	void OnTriggerExit (Collider other) {
		if (other.gameObject.tag == "flyingmode") {
						isstay=false;
			// Once six arrivals are counted, the next exit resets the counter for the next pass
			// through a trigger.
			if(count>=6){
				count = 0;
			}
				}
	}


}
