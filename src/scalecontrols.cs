/*
 * At start, loops over the children of the scene object named Controls.
 */
using UnityEngine;

public class Scalecontrols : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
    foreach (Transform childgobj in GameObject.Find("Controls").transform)
        {
       
        }
	}
}
