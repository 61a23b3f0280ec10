/*
 * Records the start pose and restores it whenever a trigger collider named Reset is entered.
 */
using UnityEngine;

public class Resetpos : MonoBehaviour {
	
	Vector3 Startpos;
	Quaternion Startrot;
	void Start () {
		Startpos=transform.position;
		Startrot= transform.rotation;
	}
	
void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Reset")
		{
			transform.position=Startpos;
			transform.rotation=Startrot;
		}
	}
}
