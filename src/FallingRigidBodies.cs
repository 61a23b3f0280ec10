/*
 * When entered, it disables its own collider and turns on gravity for each listed body in order,
 * 0.1 seconds apart.
 */
using UnityEngine;
using System.Collections;

public class FallingRigidBodies : MonoBehaviour {
	
	public GameObject[] _rigidBodies;
	
	void OnTriggerEnter ()
	{
		StartCoroutine ("OnGravity");
		collider.enabled = false;
	}

	
	IEnumerator OnGravity ()
	{
		foreach (GameObject obj in _rigidBodies) {
			obj.rigidbody.useGravity =true;
			yield return new WaitForSeconds(0.1f);
				
		}
	}
}
