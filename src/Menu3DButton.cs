using UnityEngine;

public class Menu3DButton : MonoBehaviour 
{

	// Use this for initialization
	 void Start() 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Pushes the clicked button's rigidbody, which needs a Rigidbody and a collider on the object.
	/// </summary>
	void OnMouseDown ()
	{
		rigidbody.AddForce(50,0,-25);
	}
}
