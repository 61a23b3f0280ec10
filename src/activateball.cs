/*
 * Releases a ball on contact and puts it back later. A layer-8 hit launches Ball backwards unless
 * isloopmove is set. Twenty seconds after a collision ends, Ball returns to its start and is
 * kinematic again.
 */
using UnityEngine;
using System.Collections;

public class Activateball : MonoBehaviour {
	public GameObject Ball;
	private Vector3 startpos;
	public float speed;
		public bool isloopmove;
	void Start () {
		startpos=Ball.transform.position;
	
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.layer==8 &&!isloopmove)
		{
			Ball.rigidbody.isKinematic=false;
			Ball.rigidbody.AddForce(Vector3.back *speed);
		}
		// With isloopmove set, any collision enables Loopmove, whatever the layer.
		if(isloopmove)
		{
		Ball.GetComponent<Loopmove>().enabled=true;
		}
	}
	
	void OnCollisionExit()
	{
		StartCoroutine(waitforreset());
		
	
	}
	IEnumerator waitforreset()
	{
		yield return new WaitForSeconds(20);
		Ball.transform.position= startpos;
		Ball.rigidbody.isKinematic=true;
	}
}
