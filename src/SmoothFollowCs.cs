using UnityEngine;

/// <summary>
/// The editor's test-ride camera: follows the test bike at distance and height.
/// </summary>
public class SmoothFollowCs : MonoBehaviour {

	public float distance = 20f;
	public float height = 2f;
	public float damping = 3f;

	void LateUpdate () {
		BodyTriggerCs target = (BodyTriggerCs)FindObjectOfType(typeof(BodyTriggerCs));
		if (target == null) {
			return;
		}
		Vector3 wanted = target.transform.position + new Vector3(0, height, -distance);
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
	}
}
