using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rotatetrack : MonoBehaviour {
	public Transform parent;
	public string axisname;
	public float  rotationvalue;
	public float tweentime;
	private Dictionary<Transform,Quaternion> startrot=new Dictionary<Transform,Quaternion>();
	void Start () {
		 // Each child's own rotation is kept, and each is later reset to it.
		 foreach (Transform child in parent)
        {
        startrot[child]=child.rotation;
        }
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
			 // A wheel back on the track cancels the reset an earlier exit started.
			 StopAllCoroutines();
			 foreach (Transform child in parent)
        {
			// Only the direct children of parent tween; this object itself does not rotate.
			iTween.RotateTo(child.gameObject, iTween.Hash(axisname, rotationvalue, "time", tweentime,"easeType","easeInOutQuad"));    	
       }
		}
	}
	
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
			
			StartCoroutine(waitforreset());
		
		}
	}
	
	IEnumerator waitforreset()
	{
		// Restores the children ten seconds after the wheel's last exit.
		yield return new WaitForSeconds(10f);
		   foreach (Transform child in parent)
        {
		
		child.rotation=startrot[child];
		}
	}
}
