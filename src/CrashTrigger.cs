using UnityEngine;

public class CrashTrigger : MonoBehaviour {

	/// <summary>
	/// The crash zone: the rider dies. The collider is then disabled, so this fires once.
	/// </summary>
	void OnTriggerEnter ()
	{
		GameManager._manager.GameOver ();
		collider.enabled = false;
	}
}
