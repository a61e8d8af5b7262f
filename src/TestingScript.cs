using UnityEngine;

public class TestingScript : MonoBehaviour {
private Rigidbody[] r;
	// Use this for initialization
	void Start () {
		r = transform.GetComponentsInChildren<Rigidbody>();
		foreach (Rigidbody rt in r)
		{
			// Kinematic bodies, including this object's own, ignore forces and gravity until
			// switched back.
			rt.isKinematic = true;
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
