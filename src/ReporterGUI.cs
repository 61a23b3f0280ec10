/*
 * Forwards every OnGUI call to the Reporter on this object, which is fetched once in Awake.
 */
using UnityEngine;



public class ReporterGUI : MonoBehaviour 
{
	
    Reporter reporter;
	// Use this for initialization
	void Awake () 
    {
        reporter = gameObject.GetComponent<Reporter>();
	}


    void OnGUI()
    {
        reporter.OnGUIDraw();
    }

}
