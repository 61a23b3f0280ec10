/*
 * A one-shot trigger that copies canNotStop onto the GameManager's motorcycle and then disables
 * its own collider.
 */
using UnityEngine;

public class DontStop : MonoBehaviour {
	

	public bool canNotStop;
	
	void OnTriggerEnter ()
	{
		Debug.Log ("Entered");
		GameManager._manager._motorCycle.canNotStop = canNotStop; 	
		collider.enabled = false;
	}

}
