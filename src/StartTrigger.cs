using UnityEngine;

public class StartTrigger : MonoBehaviour {

	/// <summary>
	/// The start line: the rider takes over from the automatic roll. The collider is then
	/// disabled, so this fires once.
	/// </summary>
	void OnTriggerEnter ()
	{
		GameManager._manager.GameStart ();
		collider.enabled = false;
	}
}
