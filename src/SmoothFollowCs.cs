using UnityEngine;

/// <summary>
/// The editor's test-ride camera: the ride camera, following the test bike.
/// </summary>
public class SmoothFollowCs : SmoothFollowCamera {

	void Update () {
		BodyTriggerCs bike = (BodyTriggerCs)FindObjectOfType(typeof(BodyTriggerCs));
		if (bike != null) {
			target = bike.transform;
		}
	}
}
