using UnityEngine;

/// <summary>
/// Ride camera: keeps its offset behind the target every LateUpdate and looks at it while
/// lookAtTarget is set and dontLook is not.
/// </summary>
public class SmoothFollowCamera : MonoBehaviour {

	public Transform target;
	// GameManager copies the bike's pose here at the finish and follows it instead.
	public Transform endTarget;
	public bool endLevel;
	public bool lookAtTarget;
	public bool dontLook;
	public float distance = 10f;
	public float height = 2f;
	public float damping = 5f;

	void LateUpdate () {
		if(target == null)
		{
			return;
		}
		Vector3 wantedPosition = target.position + new Vector3(0, height, -distance);
		transform.position = Vector3.Lerp(transform.position, wantedPosition, damping * Time.deltaTime);
		if(lookAtTarget && !dontLook)
		{
			transform.LookAt(target);
		}
	}
}
