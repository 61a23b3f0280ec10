using UnityEngine;

/// <summary>
/// The finish of an editor level: set once the bike has gone through it, and its blast plays.
/// </summary>
public class Finishblast : MonoBehaviour {

	public static bool isfinished;

	void OnTriggerEnter (Collider other) {
		isfinished = true;
		particleSystem.Play();
	}
}
