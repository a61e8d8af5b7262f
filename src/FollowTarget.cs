using UnityEngine;

/// <summary>
/// While enabled, walks this object toward the target at walkspeed, facing it.
/// </summary>
public class FollowTarget : MonoBehaviour {
	public Transform target;
	public float walkspeed=1f;

	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position,target.position,walkspeed*Time.deltaTime);
		transform.LookAt(target);
	}
}
