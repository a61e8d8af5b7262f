/*
 * Ressett sets the world rotation of all five assigned cars to zero on every axis, righting them
 * without touching their positions.
 */
using UnityEngine;

public class reseter : MonoBehaviour {
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Ressett(){
		car1.transform.eulerAngles=new Vector3(0,0,0);
		car2.transform.eulerAngles=new Vector3(0,0,0);
		car3.transform.eulerAngles=new Vector3(0,0,0);
		car4.transform.eulerAngles=new Vector3(0,0,0);
		car5.transform.eulerAngles=new Vector3(0,0,0);
		
	}
}
