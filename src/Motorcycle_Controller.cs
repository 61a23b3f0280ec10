using UnityEngine;

/// <summary>
/// Drives the editor's test bike: held Accel pushes it forward, Brake slows it, the phone's tilt
/// leans it. score counts the ride's whole turns (flips), crash is set when it falls into "Crash".
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static int score;
	public static bool crash;

	public float power = 20f;
	public float maxSpeed = 15f;
	public float leanTorque = 10f;
	bool accelerate;
	bool brake;
	float lastAngle;
	float turned;

	void Start () {
		score = 0;
		lastAngle = transform.eulerAngles.z;
	}

	void Update () {
		accelerate = false;
		brake = false;
		foreach (Touch thetouch in Input.touches) {
			if (GameObject.Find("Accel").guiTexture.HitTest(thetouch.position)) {
				accelerate = true;
			}
			if (GameObject.Find("Brake").guiTexture.HitTest(thetouch.position)) {
				brake = true;
			}
		}
		// A whole turn either way is one flip.
		turned += Mathf.DeltaAngle(lastAngle, transform.eulerAngles.z);
		lastAngle = transform.eulerAngles.z;
		if (Mathf.Abs(turned) >= 360f) {
			score++;
			turned = 0;
		}
	}

	void FixedUpdate () {
		if (accelerate && rigidbody.velocity.x < maxSpeed) {
			rigidbody.AddForce(transform.right * power);
		}
		if (brake) {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.9f, rigidbody.velocity.y, rigidbody.velocity.z);
		}
		rigidbody.AddTorque(0, 0, -Input.acceleration.x * leanTorque);
	}

	void OnTriggerEnter (Collider other) {
		if (other.name == "Crash") {
			crash = true;
		}
	}
}
