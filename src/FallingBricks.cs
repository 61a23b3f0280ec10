/*
 * On any collision, the brick gains a Rigidbody after one second if rigidBodyEffect is set.
 * Otherwise it tweens down by moveDis below its starting height over 20 seconds, after a
 * 0.2-second delay.
 */
using UnityEngine;

public class FallingBricks : MonoBehaviour {

	public float moveDis;
	public bool rigidBodyEffect;
	float y;
	void Start () {
		// Captured once, so the fall target is relative to the starting height rather than the
		// brick's current position.
		y = transform.position.y;
	}

	void Update () {
	
	}

	void OnCollisionEnter ()
	{
		if (rigidBodyEffect) {
			Invoke ("FallRigidBody",1f);
				
		} else {
			FALL();
			}
	}

	void FallRigidBody ()
	{
		if(gameObject.rigidbody == null)
			gameObject.AddComponent<Rigidbody>();
	}


	void FALL ()
	{
		iTween.MoveTo(gameObject,iTween.Hash("y",y-moveDis,"time",20,"delay",0.2f));
	}
}
