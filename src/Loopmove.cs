using UnityEngine;

/// <summary>
/// Moves its object back and forth along offset, from where it stood when enabled, while enabled.
/// </summary>
public class Loopmove : MonoBehaviour {

	public Vector3 offset = new Vector3(0, 2, 0);
	public float period = 2f;
	Vector3 startPosition;
	float startTime;

	void OnEnable () {
		startPosition = transform.position;
		startTime = Time.time;
	}

	void Update () {
		transform.position = startPosition + offset * Mathf.PingPong((Time.time - startTime) * 2f / period, 1f);
	}
}
