/*
 * Eases this object each physics step toward a point above and behind the target in the target's
 * local space, then aims it at the target.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour {
	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 10.0f;

	public virtual void FixedUpdate() {
		var wantedPosition = target.TransformPoint(0, height, -distance);
		// Closes a deltaTime*damping fraction of the remaining gap each step.
		transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);
		if(smoothRotation) {
			var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else
			transform.LookAt(target, target.up);
		
	}
}
