/*
 * Each trigger fires once and flips a static enter flag shared by all instances. Alternating
 * triggers therefore ease the main camera's field of view toward 90 and then back toward 60.
 */
using UnityEngine;

public class FallingBricksTrigger : MonoBehaviour {
	static bool enter;
	float desiredVal = 60;
	static bool effect;
	void OnTriggerEnter(Collider _obj)
	{
		Debug.Log ("Entered");
		if (!enter) {
			enter = true;
			desiredVal=90;
				
		} else {
			enter = false;
			desiredVal=60;
				
		}
		effect = true;
		collider.enabled = false;
	}

	void Update ()
	{
		if (effect) {
			if (enter) {
				// Lerping by deltaTime closes a fraction of the remaining gap each frame,
				// approaching the target without a fixed end time.
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 90, Time.deltaTime);

					
			} else {
				Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 60, Time.deltaTime);

			}
		}
	}
}
