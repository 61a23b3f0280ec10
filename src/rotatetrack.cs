using UnityEngine;
using System.Collections;

public class Rotatetrack : MonoBehaviour {
	public Transform parent;
	public string axisname;
	public float  rotationvalue;
	public float tweentime;
	private Quaternion startrot;
	void Start () {
		 // Only the last child's rotation is kept, and every child is later reset to it.
		 foreach (Transform child in parent)
        {
        startrot=child.rotation;
        }
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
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
		// Restores the children ten seconds after each exit, even if the wheel has touched the
		// track again.
		yield return new WaitForSeconds(10f);
		   foreach (Transform child in parent)
        {
		
		child.rotation=startrot;
		}
	}
}
