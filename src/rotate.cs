using UnityEngine;

public class Rotate : MonoBehaviour {
	private Vector3 angle;
	// Use this for initialization
	void Start () {
		angle= transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update ()
	{
		angle.x+=Time.deltaTime*100;
		// Spins about the local back axis at 50 degrees per second.
		transform.Rotate(Vector3.back*50*Time.deltaTime); 
	}
}
