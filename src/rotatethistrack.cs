using UnityEngine;
using System.Collections;

public class Rotatethistrack : MonoBehaviour {
	public string axisname;
	public float  rotationvalue;
	public float tweentime;
	private Quaternion startrot;
	void Start () {
		// Captured once, so every reset returns to the pose from before any tween.
		startrot=transform.rotation;
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
			// A wheel back on the track cancels the reset an earlier exit started.
			StopAllCoroutines();
			// axisname is used as an iTween hash key, so it must name an axis RotateTo accepts.
			iTween.RotateTo(gameObject, iTween.Hash(axisname, rotationvalue, "time", tweentime,"easeType","easeInOutQuad"));    
		}
	}
	
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
			// Each exit starts its own ten-second timer; a new entry cancels it.
			StartCoroutine(waitforreset());
		}
	}
	
	IEnumerator waitforreset()
	{
		yield return new WaitForSeconds(10f);
		transform.rotation=startrot;
	}
}
