using UnityEngine;

/// <summary>
/// Sways the title around its vertical axis with device tilt, held within 10 degrees either side of
/// its starting yaw.
/// </summary>
public class TitleNameRotate : MonoBehaviour
{
	private bool forMobile;
	private float _startRot;

    // Use this for initialization
    void Start()
    {
		forMobile=true;
		_startRot=transform.rotation.eulerAngles.y;
    }

    // Update is called once per frame
    void Update()
    {
       
		Vector3 dir = Vector3.zero;
		dir.x = -Input.acceleration.y;
		dir.z = Input.acceleration.x;
	
		// Caps the tilt vector at length 1 so a shake cannot spin the title faster than 5 degrees
		// per frame.
		if(dir.sqrMagnitude>1)
			dir.Normalize();
	
		if(forMobile){
			if(dir.z<0){
				transform.RotateAround(transform.position,Vector3.up,dir.z*5);
			
			}
			else if(dir.z>0)
			{
				transform.RotateAround(transform.position,Vector3.up,dir.z*5);
			}
		}
		
		Vector3 temp=transform.rotation.eulerAngles;
		// The yaw is clamped by its signed turn from the start, as Euler y wraps at 0/360.
		temp.y=_startRot+Mathf.Clamp(Mathf.DeltaAngle(_startRot,temp.y),-10,10);
		transform.rotation=Quaternion.Euler(temp);
    }

   
}
