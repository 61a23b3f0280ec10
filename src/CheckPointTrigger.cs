using UnityEngine;

public class CheckPointTrigger : MonoBehaviour {

	/// <summary>
	/// Marks the checkpoint crossed, so a retry after a crash starts at RespawnPos, and plays the
	/// checkpoint sound. The collider is then disabled, so this fires once.
	/// </summary>
	void OnTriggerEnter ()
	{
		StaticVariables.checkPointCrossed = true;
		AudioSource.PlayClipAtPoint (GameManager._manager._checkPointSound, Vector3.zero);
		collider.enabled = false;
	}
}
