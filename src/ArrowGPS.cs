using UnityEngine;

/// <summary>
/// Points the guide arrow at the current target each frame; the level's managers set the target.
/// </summary>
public class ArrowGPS : MonoBehaviour {
	public static GameObject target;

	// Update is called once per frame
	void Update () {
		transform.LookAt(target.transform);
	}
}
