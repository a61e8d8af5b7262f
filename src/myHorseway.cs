using UnityEngine;

/// <summary>
/// Walks through the target transforms in order and runs instead of walking when dino comes within
/// 200 units.
/// </summary>
public class myHorseway : MonoBehaviour {
	
	public int point;
	public Transform[] target;
	public Quaternion rotation;
	public Transform temp;
	public Vector3 fwd;
	private Vector3 forward;
	public GameObject dino;
	
	
	private float dist;
	
	private float horseSpeed=0.5f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance (dino.transform.position,transform.position);
		
		// Point must stay a valid index into target. OnTriggerEnter keeps it in range.
		temp = target [point];
		
		if (dist < 200) {
			
			horseSpeed=2;
			transform.gameObject.animation.CrossFade("Horse_Run", 0.02f);
			
			// Movement uses the forward direction saved on the previous frame. On the first frame
			// forward is still zero, so nothing moves. Speed is counted in units per frame.
			transform.position += forward * horseSpeed ;
			
			forward = transform.TransformDirection (Vector3.forward);
			
			rotation = Quaternion.LookRotation (temp.position - transform.position);
			
			// Each frame the rotation turns a deltaTime fraction of the remaining angle towards
			// the target.
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime);
			
		} else {
			
			horseSpeed=0.4f;
			transform.gameObject.animation.CrossFade("Horse_Walk", 0.02f);
			transform.position += forward * horseSpeed ;
			
			forward = transform.TransformDirection (Vector3.forward);
			
			rotation = Quaternion.LookRotation (temp.position - transform.position);
			
			
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime);
		}
		
		
	}
	
	/// <summary>
	/// Any trigger contact moves on to the next waypoint. Only the current target is kept active.
	/// With 3 targets, point goes 2 → 3 → 0.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		target [point].gameObject.SetActive (false);
		
		point++;
		
		if (point == target.Length) {
			point = 0;
		}
		
		target [point].gameObject.SetActive (true);
		
		
	}
}
