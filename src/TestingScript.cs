using UnityEngine;

public class TestingScript : MonoBehaviour {
private Rigidbody[] bodies;
	// Use this for initialization
	void Start () {
		bodies = transform.GetComponentsInChildren<Rigidbody>();
		foreach (Rigidbody body in bodies)
		{
			// Kinematic bodies, including this object's own, ignore forces and gravity until
			// switched back.
			body.isKinematic = true;
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
